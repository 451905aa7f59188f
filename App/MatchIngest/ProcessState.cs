/*
 * Eight process states; Pending comes first, so an unset value defaults to Pending.
 */
namespace App.MatchIngest;
public enum ProcessState
{
    Pending,
    Running,
    Paused,
    Finished,
    SetCode,
    SimpleFormat,
    FlexFormat,
    Unknown
}
