/*
 * Holds one article's data as private fields behind paired Get/Set methods, plus three
 * auto-properties, with no logic between them. Each setter stores its argument unchanged and each
 * getter returns the stored value, so no range, null or consistency rule is enforced here. Only
 * the creation timestamp and the three empty-string properties get a value at construction; every
 * other field keeps its type's default until a setter runs.
 */
using FenteRen.Core.Entities.Enums;

namespace App.Documents;

public sealed class Article
{
    private int _id;
    private int _version;
    private ArticleContentType _contentType;
    private ArticleKind _kind;
    private MtgFormat? _format;
    /// <summary>
    /// _title, _body, _summary, _slug, _locale and _author have no initializer, so their getters
    /// return null until set, unlike Headline, Subtitle and Reference, which start as empty
    /// strings.
    /// </summary>
    private string _title;
    private string _body;
    private string _summary;
    private ArticleStatus _status;
    /// <summary>
    /// The rating and both counters accept any value, including negatives, and nothing here ties
    /// _likeCount to _viewCount.
    /// </summary>
    private double _rating;
    private string _slug;
    private int _viewCount;
    private int _likeCount;
    private string _locale;
    private DateTime? _publishedAt;
    private string _author;
    /// <summary>
    /// Taken from the UTC clock when the constructor runs, and SetCreatedAt replaces it; the other
    /// three timestamps stay null until set.
    /// </summary>
    private DateTime _createdAt = DateTime.UtcNow;
    private DateTime? _updatedAt;
    private DateTime? _reviewedAt;
    private CreatorProfile _metadata;

    public Article() { }

    public int GetId() => _id;
    public void SetId(int value) => _id = value;

    public int GetVersion() => _version;
    public void SetVersion(int value) => _version = value;

    /// <summary>
    /// These auto-properties are separate from the field-backed values such as GetTitle and
    /// GetSummary, so setting one never changes the other.
    /// </summary>
    public string Headline { get; set; } = string.Empty;
    public string Subtitle { get; set; } = string.Empty;

    public ArticleContentType GetContentType() => _contentType;
    public void SetContentType(ArticleContentType value) => _contentType = value;

    public ArticleKind GetKind() => _kind;
    public void SetKind(ArticleKind value) => _kind = value;

    public MtgFormat? GetFormat() => _format;
    public void SetFormat(MtgFormat? value) => _format = value;

    public string Reference { get; set; } = string.Empty;

    public string GetTitle() => _title;
    public void SetTitle(string value) => _title = value;

    public string GetBody() => _body;
    public void SetBody(string value) => _body = value;

    public string GetSummary() => _summary;
    public void SetSummary(string value) => _summary = value;

    public ArticleStatus GetStatus() => _status;
    public void SetStatus(ArticleStatus value) => _status = value;

    public double GetRating() => _rating;
    public void SetRating(double value) => _rating = value;

    public string GetSlug() => _slug;
    public void SetSlug(string value) => _slug = value;

    public int GetViewCount() => _viewCount;
    public void SetViewCount(int value) => _viewCount = value;

    public int GetLikeCount() => _likeCount;
    public void SetLikeCount(int value) => _likeCount = value;

    public string GetLocale() => _locale;
    public void SetLocale(string value) => _locale = value;

    public DateTime? GetPublishedAt() => _publishedAt;
    public void SetPublishedAt(DateTime? value) => _publishedAt = value;

    public string GetAuthor() => _author;
    public void SetAuthor(string value) => _author = value;

    public DateTime GetCreatedAt() => _createdAt;
    public void SetCreatedAt(DateTime value) => _createdAt = value;

    public DateTime? GetUpdatedAt() => _updatedAt;
    public void SetUpdatedAt(DateTime? value) => _updatedAt = value;

    public DateTime? GetReviewedAt() => _reviewedAt;
    public void SetReviewedAt(DateTime? value) => _reviewedAt = value;

    public CreatorProfile GetMetadata() => _metadata;
    public void SetMetadata(CreatorProfile value) => _metadata = value;
}
