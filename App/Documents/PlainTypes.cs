// Types the code names and uses as a whole, with no member read; each in its plainest form.
namespace App.Documents;

public enum CardCondition { }
public class CardEdition { }
public enum CardFinish { }
public enum Classification { }
public enum FormatKind { }
public class Metadata { }
public class OptionSet { }
public class Quote { }
public enum RetentionPolicy { }
public class Schedule { }
