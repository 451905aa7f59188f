/*
 * Ways a tagged item is labelled: by its name or by a number.
 */
namespace App.Documents;

public enum Contact
{
    Named,
    Numbered,
}
