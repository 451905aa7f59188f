/*
 * Keeps an article's embedding with its model name, revision and computation time, each returned
 * exactly as stored.
 */
namespace App.Documents;

public sealed class ArticleVector
{
    private int _dimensions;
    private int _revision;
    /// <summary>
    /// Starts empty, and _dimensions is never compared with its length. GetEmbedding returns this
    /// same array, so a caller's writes change the stored embedding.
    /// </summary>
    private float[] _embedding = Array.Empty<float>();
    private string _model = string.Empty;
    private DateTime _computedAt = DateTime.UtcNow;

    public ArticleVector() { }

    public int GetDimensions() => _dimensions;
    public void SetDimensions(int value) => _dimensions = value;

    public int GetRevision() => _revision;
    public void SetRevision(int value) => _revision = value;

    public float[] GetEmbedding() => _embedding;
    public void SetEmbedding(float[] value) => _embedding = value;

    public string GetModel() => _model;
    public void SetModel(string value) => _model = value;

    public DateTime GetComputedAt() => _computedAt;
    public void SetComputedAt(DateTime value) => _computedAt = value;

    public Article Article { get; set; }
}
