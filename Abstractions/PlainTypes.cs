// Types the code names and uses as a whole, with no member read; each in its plainest form.
namespace Abstractions;

public enum AccountRole { }
public enum AccountStatus { }
public enum CardKind { }
public enum CellStyle { }
public enum ColorFlags { }
public class ColumnDefinition { }
public enum ErrorCategory { }
public enum EventSource { }
public class ImportSource { }
public class LayoutMetrics { }
public class LayoutOptions { }
public enum LegalityStatus { }
public enum MemberRole { }
public enum Phase { }
public enum Rarity { }
public class RowDefinition { }
public class UserAccount { }
public class ViewRegion { }
