// Types the code names and uses as a whole, with no member read; each in its plainest form.
namespace App.Reporting;

public class AnalysisRequest { }
public class ArchetypeCard { }
public class ArchetypeSummary { }
public class CardPrice2 { }
public class CardStat { }
public class ChargeInfo { }
public class DeckFormat { }
public class MatchupRequest { }
public class PagedResult<T> { }
public class PaymentResult { }
public class PlanItem { }
public class PriceAlertResult { }
public class PriceAlertSummary { }
public class RatingQuery { }
public class ReviewRequest { }
public class ReviewResult { }
public class SimilarityResult { }
public class SubscriptionInfo { }
