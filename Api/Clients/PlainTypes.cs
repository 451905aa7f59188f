// Types the code names and uses as a whole, with no member read; each in its plainest form.
namespace Api.Clients;

public class ActivityInfo { }
public class CleanupResult { }
public class DashboardInfo { }
public class MatchupRow { }
public class PlanInfo { }
public class PlayerMatch { }
public class ReportInfo { }
public class ReportRequest { }
public class RoundEntry { }
public class RoundInfo { }
public class RoundOptions { }
public class SessionRecord { }
public class SideboardPlanEntry { }
public class Staff { }
public class StaffCreateRequest { }
public class StaffQuery { }
public class StaffUpdateResult { }
public class Standing { }
public class TicketInfo { }
public class TicketRequest { }
public class TicketSummary { }
public class TournamentInfo { }
public class TournamentQuery { }
public class TrendItem { }
public class UserCleanupRequest { }
