// Types the code names and uses as a whole, with no member read; each in its plainest form.
namespace Reporting;

public class CardEntry { }
