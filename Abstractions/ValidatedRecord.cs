namespace Abstractions;

/// <summary>Base of the positional value records; a record is valid unless it says otherwise.</summary>
public abstract record ValidatedRecord
{
    public virtual bool IsValid => true;
}
