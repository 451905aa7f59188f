/*
 * Four loading stages; Idle comes first, so an unset value defaults to Idle.
 */
namespace App.MatchIngest;
public enum LoadStage
{
    Idle,
    Loading,
    Loaded,
    None
}
