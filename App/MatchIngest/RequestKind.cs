/*
 * Nine request kinds; None comes first, so an unset value defaults to None.
 */
namespace App.MatchIngest;
public enum RequestKind
{
    None,
    Create,
    Read,
    Update,
    Delete,
    List,
    Search,
    Export,
    Import
}
