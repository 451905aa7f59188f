// Types the code names and uses as a whole, with no member read; each in its plainest form.
namespace Catalog;

public class DeckCard { }
public class DeckExtra { }
public class DeckHeader { }
public class DeckRule { }
public class DeckSettings { }
public class DeckSlot { }
public class DeckStats { }
