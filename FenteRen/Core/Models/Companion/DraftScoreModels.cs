namespace FenteRen.Core.Models.Companion;

/// <summary>
/// One card's static power signal (CardScorer.ScoreCardStatic). The Adj* fields and the *Games and
/// *Count totals are the data-backed inputs; the *Score, *Demand and power fields are 0–100
/// signals, and IsProvisional marks a score that has no data behind it.
/// </summary>
public sealed record StaticCardScore
{
    public int     GrpId                 { get; init; }
    public string  CardName              { get; init; } = "";
    public string  ColorLetters          { get; init; } = "";
    public int     ColorCount            { get; init; }
    public double  AdjGih                { get; init; }
    public double  AdjGnd                { get; init; }
    public double  AdjIwd                { get; init; }
    public double  AdjPlayRate           { get; init; }
    public double  AdjAta                { get; init; }
    public double  AdjAlsa               { get; init; }
    public double  AdjOh                 { get; init; }
    public double  AdjGd                 { get; init; }
    public double  GihScore              { get; init; }
    public double  IwdScore              { get; init; }
    public double  PlayRateScore         { get; init; }
    public double  AtaDemand             { get; init; }
    public double  AlsaDemand            { get; init; }
    public double  OhScore               { get; init; }
    public double  GdScore               { get; init; }
    public double  DataCardPower         { get; init; }
    public double  PickUrgency           { get; init; }
    public double  Flexibility           { get; init; }
    public double  PowerConfidence       { get; init; }
    public double? AiPriorScore          { get; init; }
    public double  AiInfluenceWeight     { get; init; }
    public double  DisplayedCardPower    { get; init; }
    public bool    IsProvisional         { get; init; }
    public long    GihGames              { get; init; }
    public long    GndGames              { get; init; }
    public long    PoolCount             { get; init; }
    public long    SeenCount             { get; init; }
    public bool    EligibleForPercentile { get; init; }
}

/// <summary>
/// A pick candidate's composite draft score with the 0–100 signals DraftPicker.PickCard adjusts
/// per seat.
/// </summary>
public sealed record DraftCompositeScoreResult
{
    public int    GrpId          { get; init; }
    public double CompositeScore { get; init; }
    public double DataCardPower  { get; init; }
    public double ColorFit       { get; init; }
    public double PickUrgency    { get; init; }
}
