// Types the code names and uses as a whole, with no member read; each in its plainest form.
namespace App.ArticleScoring;

public class ArticleScore { }
public enum ArticleSource { }
public class ClassificationOptions { }
public class ClassificationResult { }
public class ConfidentClassification { }
public class DeckImportSource { }
public class ExportRequest { }
public class FormatConfig { }
public class IssueFix { }
public class IssueReport { }
public class ProviderHistoryEntry { }
public class QueryClause { }
public class RegionInfo { }
public class RuleRun { }
public class RuleSet { }
public class RuleSetDraft { }
public class RuleSetExecution { }
public class RuleSetPreview { }
public class SetTag { }
public class UserDataExport { }
