/*
 * Stores one moderation flag on an article as private fields behind Get/Set pairs, with no
 * validation or derived state. _flaggedAt is the only field given a value at construction, set to
 * the current UTC time.
 */
using FenteRen.Core.Entities.Enums;

namespace App.Documents;

public sealed class ArticleFlag
{
    private int _severity;
    private int _reportCount;
    private ArticleFlagReason _reason;
    private string _notes;
    /// <summary>
    /// _isResolved and _resolvedAt are written by separate setters, so changing one leaves the
    /// other as it was.
    /// </summary>
    private bool _isResolved;
    private DateTime _flaggedAt = DateTime.UtcNow;
    private DateTime? _resolvedAt;
    /// <summary>
    /// The string fields and the article reference have no initializer and read as null until set.
    /// </summary>
    private string _flaggedBy;
    private string _reviewerNote;
    private Article _article;

    public ArticleFlag() { }

    public int GetSeverity() => _severity;
    public void SetSeverity(int value) => _severity = value;

    public int GetReportCount() => _reportCount;
    public void SetReportCount(int value) => _reportCount = value;

    public ArticleFlagReason GetReason() => _reason;
    public void SetReason(ArticleFlagReason value) => _reason = value;

    public string GetNotes() => _notes;
    public void SetNotes(string value) => _notes = value;

    public bool GetIsResolved() => _isResolved;
    public void SetIsResolved(bool value) => _isResolved = value;

    public DateTime GetFlaggedAt() => _flaggedAt;
    public void SetFlaggedAt(DateTime value) => _flaggedAt = value;

    public DateTime? GetResolvedAt() => _resolvedAt;
    public void SetResolvedAt(DateTime? value) => _resolvedAt = value;

    public string GetFlaggedBy() => _flaggedBy;
    public void SetFlaggedBy(string value) => _flaggedBy = value;

    public string GetReviewerNote() => _reviewerNote;
    public void SetReviewerNote(string value) => _reviewerNote = value;

    public Article GetArticle() => _article;
    public void SetArticle(Article value) => _article = value;
}
