/*
 * Holds what LogParser.Parse produces: CardReference is a value-equal card sticker, LogEntry one
 * classified line, and ParsedGame the label, player list and entries of one log. Fields are filled
 * through Set methods after construction. Read-only properties such as CardName, Type, Message and
 * Cards expose the same fields.
 */
using System.Runtime.CompilerServices;
using System.Text;

namespace App.MatchIngest;

/// <summary>
/// A card mentioned in a log line: its name, card id and in-game instance id.
/// </summary>
public sealed class CardReference : IEquatable<CardReference>
{
    /// <summary>
    /// Equality and the hash code read these mutable fields, so changing one while the reference is
    /// a key in a hashed collection leaves it in the wrong bucket.
    /// </summary>
    private string name;
    private int id;
    private int instance;

    public CardReference(string name, int id, int instance)
    {
        this.name = name;
        this.id = id;
        this.instance = instance;
    }

    private CardReference(CardReference original)
    {
        name = original.name;
        id = original.id;
        instance = original.instance;
    }

    private Type EqualityContract => typeof(CardReference);

    public string GetName() => name;

    /// <summary>
    /// The name under the form MatchIngestBuilder reads it.
    /// </summary>
    public string CardName => name;

    public void SetName(string name) => this.name = name;

    public int GetId() => id;

    public void SetId(int id) => this.id = id;

    public int GetInstance() => instance;

    public void SetInstance(int instance) => this.instance = instance;

    /// <summary>
    /// Writes two fixed strings, then each field behind its own fixed label, then a space and a
    /// closing brace. PrintMembers always returns true, so the space is always added.
    /// </summary>
    public override string ToString()
    {
        StringBuilder builder = new();
        builder.Append(StringTable.GetString309());
        builder.Append(StringTable.GetString50());

        if (PrintMembers(builder))
            builder.Append(' ');

        builder.Append('}');
        return builder.ToString();
    }

    private bool PrintMembers(StringBuilder builder)
    {
        // Throws InsufficientExecutionStackException when the stack is nearly exhausted, rather
        // than overflowing.
        RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append(StringTable.GetString310());
        builder.Append(GetName());
        builder.Append(StringTable.GetString311());
        builder.Append(GetId().ToString());
        builder.Append(StringTable.GetString312());
        builder.Append(GetInstance().ToString());
        return true;
    }

    public static bool operator !=(CardReference? left, CardReference? right) => !(left == right);

    /// <summary>
    /// Two nulls are equal through ReferenceEquals; a null on only one side is unequal.
    /// </summary>
    public static bool operator ==(CardReference? left, CardReference? right) =>
        ReferenceEquals(left, right) || (left is not null && left.Equals(right));

    public override int GetHashCode()
    {
        // Combines the type and the three fields with a fixed multiplier, so equal references hash
        // alike; a null name hashes as 0.
        return ((EqualityComparer<Type>.Default.GetHashCode(EqualityContract) * -1521134295
            + EqualityComparer<string>.Default.GetHashCode(name)) * -1521134295
            + EqualityComparer<int>.Default.GetHashCode(id)) * -1521134295
            + EqualityComparer<int>.Default.GetHashCode(instance);
    }

    public override bool Equals(object? obj) => Equals(obj as CardReference);

    /// <summary>
    /// Equal only when the other reference has the same type, an ordinally equal name, and the same
    /// id and instance.
    /// </summary>
    public bool Equals(CardReference? other)
    {
        return ReferenceEquals(this, other)
            || (other is not null
                && EqualityContract == other.EqualityContract
                && EqualityComparer<string>.Default.Equals(name, other.name)
                && EqualityComparer<int>.Default.Equals(id, other.id)
                && EqualityComparer<int>.Default.Equals(instance, other.instance));
    }

    /// <summary>
    /// Copies the three fields into a new object; the name string is shared.
    /// </summary>
    public CardReference Clone() => new(this);

    /// <summary>
    /// Allows var (name, id, instance) = reference;
    /// </summary>
    public void Deconstruct(out string name, out int id, out int instance)
    {
        name = GetName();
        id = GetId();
        instance = GetInstance();
    }
}

/// <summary>
/// One parsed line of a match log.
/// </summary>
public sealed class LogEntry
{
    /// <summary>
    /// A new entry has the default ErrorCode, turn 1 to match Parse's first turn, and an empty
    /// reference list rather than null.
    /// </summary>
    private ErrorCode kind;
    private string text = StringTable.GetString237();
    private int? value;
    private int? extra;
    private int turn = 1;
    private IReadOnlyList<CardReference> references = Array.Empty<CardReference>();

    public string? Player { get; init; }

    /// <summary>
    /// The game of the match this entry belongs to. A log parsed from one game file leaves it 0.
    /// </summary>
    public int GameNumber { get; init; }

    /// <summary>
    /// Kind, text, value, turn and references under the forms MatchIngestBuilder reads them.
    /// </summary>
    public ErrorCode Type => kind;

    public string Message => text;

    public int? Value => value;

    /// <summary>
    /// Wraps the int turn as int?, so it is never null.
    /// </summary>
    public int? Turn => turn;

    public IReadOnlyList<CardReference> Cards => references;

    public ErrorCode GetKind() => kind;

    public void SetKind(ErrorCode kind) => this.kind = kind;

    public string GetText() => text;

    public void SetText(string text) => this.text = text;

    public int? GetValue() => value;

    public void SetValue(int? value) => this.value = value;

    public int? GetExtra() => extra;

    public void SetExtra(int? extra) => this.extra = extra;

    public int GetTurn() => turn;

    public void SetTurn(int turn) => this.turn = turn;

    public IReadOnlyList<CardReference> GetReferences() => references;

    public void SetReferences(IReadOnlyList<CardReference> references) => this.references = references;
}

/// <summary>
/// A whole parsed match log: its label, the players seen and all entries.
/// </summary>
public sealed class ParsedGame
{
    private string label = StringTable.GetString237();
    private IReadOnlyList<string> players = Array.Empty<string>();
    private IReadOnlyList<LogEntry> entries = Array.Empty<LogEntry>();

    public string GetLabel() => label;

    public void SetLabel(string label) => this.label = label;

    public IReadOnlyList<string> GetPlayers() => players;

    public void SetPlayers(IReadOnlyList<string> players) => this.players = players;

    public IReadOnlyList<LogEntry> GetEntries() => entries;

    public void SetEntries(IReadOnlyList<LogEntry> entries) => this.entries = entries;

    public bool IsEmpty() => GetEntries().Count == 0;

    /// <summary>
    /// With a blank player, a game of exactly two players returns the first one, and any other
    /// count returns null. Otherwise it returns the first player whose name differs ignoring case:
    /// players A and B with player a gives B. Null comes back when every stored name matches.
    /// </summary>
    public string? FindOpponent(string? player)
    {
        if (string.IsNullOrWhiteSpace(player))
        {
            if (GetPlayers().Count != 2)
                return null;

            return GetPlayers()[0];
        }

        return GetPlayers().FirstOrDefault(candidate => !string.Equals(candidate, player, StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>
    /// Returns the turn stored on the last entry. An empty game gives 1,
    /// the same starting turn Parse uses.
    /// </summary>
    public int LastTurnNumber()
    {
        if (GetEntries().Count != 0)
        {
            IReadOnlyList<LogEntry> all = GetEntries();
            return all[all.Count - 1].GetTurn();
        }

        return 1;
    }
}
