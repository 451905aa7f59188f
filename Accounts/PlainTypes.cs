// Types the code names and uses as a whole, with no member read; each in its plainest form.
namespace Accounts;

public class Account { }
public class CatalogEntry { }
public class DeckRecord { }
public class OwnerProfile { }
public class TransactionBatch { }
