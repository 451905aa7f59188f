/*
 * Records one game within a Match2 as private fields behind Get/Set pairs, with a back link to its
 * parent match.
 */
using App.Documents;
using FenteRen.Core.Entities.Enums;
using Resources;

namespace MatchData;

public sealed class Game
{
    private int _gameNumber;
    private int _damageDealt;
    private int? _cardsDrawn;
    private GameCardZone _zone;
    private Match2 _parentMatch = null!;
    /// <summary>
    /// Starts with an IdGenerator.NewId() value rather than an empty string, and SetNote replaces
    /// it.
    /// </summary>
    private string _note = IdGenerator.NewId();
    /// <summary>
    /// Defaults to 1, so a game whose multiplier is never set keeps 1 rather than 0.
    /// </summary>
    private int _multiplier = 1;

    public int GetGameNumber() => _gameNumber;
    public void SetGameNumber(int value) => _gameNumber = value;

    public int GetDamageDealt() => _damageDealt;
    public void SetDamageDealt(int value) => _damageDealt = value;

    public string GetNote() => _note;
    public void SetNote(string value) => _note = value;

    public int? GetCardsDrawn() => _cardsDrawn;
    public void SetCardsDrawn(int? value) => _cardsDrawn = value;

    public GameCardZone GetZone() => _zone;
    public void SetZone(GameCardZone value) => _zone = value;

    public int GetMultiplier() => _multiplier;
    public void SetMultiplier(int value) => _multiplier = value;

    /// <summary>
    /// Setting the parent only stores the reference. It does not add this game to the match's Games
    /// list.
    /// </summary>
    public Match2 GetParentMatch() => _parentMatch;
    public void SetParentMatch(Match2 value) => _parentMatch = value;
}
