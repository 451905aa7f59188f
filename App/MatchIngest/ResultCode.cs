/*
 * Three outcome levels in rising order; an unset value defaults to Success.
 */
namespace App.MatchIngest;
public enum ResultCode
{
    Success,
    Warning,
    Failure
}
