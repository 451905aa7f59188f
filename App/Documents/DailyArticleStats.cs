/*
 * Holds one day's activity counts for a single article, each an int read and written through its
 * own Get/Set pair. The counters start at zero, the setters accept any int including negatives,
 * and no totals are computed.
 */
namespace App.Documents;

public sealed class DailyArticleStats
{
    private int _views;
    private int _clicks;
    /// <summary>
    /// Holds the minimum DateOnly value until SetDate runs; nothing here stops two instances from
    /// sharing an article and date.
    /// </summary>
    private DateOnly _date;
    private int _shares;
    private int _comments;
    private int _likes;
    private int _reads;
    private int _downloads;
    private int _bookmarks;
    private int _reports;
    private int _edits;
    /// <summary>
    /// Null until SetArticle is called, since the field has no initializer.
    /// </summary>
    private Article _article;

    public DailyArticleStats() { }

    public int GetViews() => _views;
    public void SetViews(int value) => _views = value;

    public int GetClicks() => _clicks;
    public void SetClicks(int value) => _clicks = value;

    public DateOnly GetDate() => _date;
    public void SetDate(DateOnly value) => _date = value;

    public int GetShares() => _shares;
    public void SetShares(int value) => _shares = value;

    public int GetComments() => _comments;
    public void SetComments(int value) => _comments = value;

    public int GetLikes() => _likes;
    public void SetLikes(int value) => _likes = value;

    public int GetReads() => _reads;
    public void SetReads(int value) => _reads = value;

    public int GetDownloads() => _downloads;
    public void SetDownloads(int value) => _downloads = value;

    public int GetBookmarks() => _bookmarks;
    public void SetBookmarks(int value) => _bookmarks = value;

    public int GetReports() => _reports;
    public void SetReports(int value) => _reports = value;

    public int GetEdits() => _edits;
    public void SetEdits(int value) => _edits = value;

    public Article GetArticle() => _article;
    public void SetArticle(Article value) => _article = value;
}
