// Types the code names and uses as a whole, with no member read; each in its plainest form.
namespace MatchData;

public class Deck3 { }
