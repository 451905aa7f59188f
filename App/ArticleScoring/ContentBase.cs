namespace App.ArticleScoring;

/// <summary>Base of the labelled content parts; their labels start with <see cref="Prefix"/>.</summary>
public abstract class ContentBase
{
    /// <summary>No prefix unless a subclass gives one.</summary>
    public virtual string Prefix() => "";
}
