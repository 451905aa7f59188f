namespace App.MatchIngest;
public enum ErrorCode
{
    /// <summary>
    /// Unknown is zero, so an unset error code reads as Unknown; appending members keeps stored
    /// values stable.
    /// </summary>
    Unknown,
    InvalidInput,
    MissingField,
    InvalidFormat,
    Timeout,
    NotFound,
    Conflict,
    Unauthorized,
    Forbidden,
    RateLimited,
    ServerError,
    BadGateway,
    ServiceUnavailable,
    NetworkError,
    DatabaseError,
    Cancelled,
    Expired,
    Duplicate,
    Unsupported,
    Deprecated,
    Maintenance
}
