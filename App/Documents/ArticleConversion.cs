/*
 * Records one conversion attempt for an article as plain stored values; only the token (empty
 * string) and the timestamp (UTC at construction) start non-default.
 */
using FenteRen.Core.Entities.Enums;

namespace App.Documents;

public sealed class ArticleConversion
{
    private int _articleId;
    private string _token = string.Empty;
    private int _attempt;
    private ConversionType _conversionType;
    private DateTime _convertedAt = DateTime.UtcNow;
    /// <summary>
    /// Null means no score was set, while zero is a distinct recorded score.
    /// </summary>
    private int? _score;

    public ArticleConversion() { }

    public int GetArticleId() => _articleId;
    public void SetArticleId(int value) => _articleId = value;

    public string GetToken() => _token;
    public void SetToken(string value) => _token = value;

    public int GetAttempt() => _attempt;
    public void SetAttempt(int value) => _attempt = value;

    public ConversionType GetConversionType() => _conversionType;
    public void SetConversionType(ConversionType value) => _conversionType = value;

    public DateTime GetConvertedAt() => _convertedAt;
    public void SetConvertedAt(DateTime value) => _convertedAt = value;

    public int? GetScore() => _score;
    public void SetScore(int? value) => _score = value;

    /// <summary>
    /// This has no initializer and stays null until assigned, and nothing links it to _articleId.
    /// </summary>
    public Article Article { get; set; }
}
