// Types the code names and uses as a whole, with no member read; each in its plainest form.
namespace Api.Services;

public enum AccessFlags { }
public enum ListingState { }
public enum ShareKind { }
