/*
 * Plain data holders for card-game matches, game records, deck lists and name lists, with no logic
 * beyond storing and returning values. MatchLog, MatchEntry and CatalogCardEntry carry
 * JsonPropertyName attributes that map their init-only properties to snake_case JSON keys, so
 * System.Text.Json can read and write them. PlayerStats, GameRecord, DeckList and NameList keep
 * most of their state in private fields reached through Get/Set method pairs. System.Text.Json
 * does not bind those methods, so that state moves only through explicit calls. Some string
 * defaults come from Resources.IdGenerator each time an instance is constructed.
 */
using System;
using System.Text.Json.Serialization;
namespace Catalog
{
	/// <summary>
	/// Mirrored counters for two players (wins, losses, draws, life, mana) plus turn, phase and
	/// match-length values; every int starts at 0 and matchMinutes starts at null, and the setters
	/// store any value, including negatives, without checks.
	/// </summary>
	public sealed class PlayerStats
	{
		private int player1Wins;
		public int GetPlayer1Wins()
		{
			return player1Wins;
		}
		public void SetPlayer1Wins(int value)
		{
			player1Wins=value;
		}
		private int player1Losses;
		public int GetPlayer1Losses()
		{
			return player1Losses;
		}
		public void SetPlayer1Losses(int value)
		{
			player1Losses=value;
		}
		private int player1Draws;
		public int GetPlayer1Draws()
		{
			return player1Draws;
		}
		public void SetPlayer1Draws(int value)
		{
			player1Draws=value;
		}
		private int player2Wins;
		public int GetPlayer2Wins()
		{
			return player2Wins;
		}
		public void SetPlayer2Wins(int value)
		{
			player2Wins=value;
		}
		/// <summary>
		/// Nullable so that an unknown match length stays distinct from a length of zero minutes.
		/// </summary>
		private double? matchMinutes;
		public double? GetMatchMinutes()
		{
			return matchMinutes;
		}
		public void SetMatchMinutes(double? value)
		{
			matchMinutes=value;
		}
		private int player2Losses;
		public int GetPlayer2Losses()
		{
			return player2Losses;
		}
		public void SetPlayer2Losses(int value)
		{
			player2Losses=value;
		}
		private int player2Draws;
		public int GetPlayer2Draws()
		{
			return player2Draws;
		}
		public void SetPlayer2Draws(int value)
		{
			player2Draws=value;
		}
		private int player1Life;
		public int GetPlayer1Life()
		{
			return player1Life;
		}
		public void SetPlayer1Life(int value)
		{
			player1Life=value;
		}
		private int player2Life;
		public int GetPlayer2Life()
		{
			return player2Life;
		}
		public void SetPlayer2Life(int value)
		{
			player2Life=value;
		}
		private int player1Mana;
		public int GetPlayer1Mana()
		{
			return player1Mana;
		}
		public void SetPlayer1Mana(int value)
		{
			player1Mana=value;
		}
		private int player2Mana;
		public int GetPlayer2Mana()
		{
			return player2Mana;
		}
		public void SetPlayer2Mana(int value)
		{
			player2Mana=value;
		}
		private int turnCount;
		public int GetTurnCount()
		{
			return turnCount;
		}
		public void SetTurnCount(int value)
		{
			turnCount=value;
		}
		private int phaseCount;
		public int GetPhaseCount()
		{
			return phaseCount;
		}
		public void SetPhaseCount(int value)
		{
			phaseCount=value;
		}
	}
	/// <summary>
	/// One game's record: Format, EventName, Opponent and Result are required init-only properties,
	/// so an object initializer must set all four and they cannot change afterward; every other
	/// value changes through its Set method and starts at the type default (null strings and
	/// nullables, 0, false, DateTime.MinValue).
	/// </summary>
	public sealed class GameRecord
	{
		public GameRecord()
		{
		}
		private int seatNumber;
		public int GetSeatNumber()
		{
			return seatNumber;
		}
		public void SetSeatNumber(int value)
		{
			seatNumber=value;
		}
		public required string Format
		{
			get;
			init;
		}
		public required string EventName
		{
			get;
			init;
		}
		private string zone;
		public string GetZone()
		{
			return zone;
		}
		public void SetZone(string value)
		{
			zone=value;
		}
		private DateTime startedAt;
		public DateTime GetStartedAt()
		{
			return startedAt;
		}
		public void SetStartedAt(DateTime value)
		{
			startedAt=value;
		}
		/// <summary>
		/// Nullable, unlike the int turnCount in PlayerStats, so a game with no recorded turn count
		/// reads back as null rather than 0.
		/// </summary>
		private int? turnCount;
		public int? GetTurnCount()
		{
			return turnCount;
		}
		public void SetTurnCount(int? value)
		{
			turnCount=value;
		}
		private int damage;
		public int GetDamage()
		{
			return damage;
		}
		public void SetDamage(int value)
		{
			damage=value;
		}
		public required string Opponent
		{
			get;
			init;
		}
		/// <summary>
		/// Held as text, unlike the int life counters in PlayerStats, so any arithmetic on it needs
		/// parsing first.
		/// </summary>
		private string lifeTotal;
		public string GetLifeTotal()
		{
			return lifeTotal;
		}
		public void SetLifeTotal(string value)
		{
			lifeTotal=value;
		}
		private int handCount;
		public int GetHandCount()
		{
			return handCount;
		}
		public void SetHandCount(int value)
		{
			handCount=value;
		}
		private int? graveyardCount;
		public int? GetGraveyardCount()
		{
			return graveyardCount;
		}
		public void SetGraveyardCount(int? value)
		{
			graveyardCount=value;
		}
		private string note;
		public string GetNote()
		{
			return note;
		}
		public void SetNote(string value)
		{
			note=value;
		}
		private bool isActive;
		public bool GetIsActive()
		{
			return isActive;
		}
		public void SetIsActive(bool value)
		{
			isActive=value;
		}
		private int priority;
		public int GetPriority()
		{
			return priority;
		}
		public void SetPriority(int value)
		{
			priority=value;
		}
		public required string Result
		{
			get;
			init;
		}
		private string phase;
		public string GetPhase()
		{
			return phase;
		}
		public void SetPhase(string value)
		{
			phase=value;
		}
		private int score;
		public int GetScore()
		{
			return score;
		}
		public void SetScore(int value)
		{
			score=value;
		}
		private int? rank;
		public int? GetRank()
		{
			return rank;
		}
		public void SetRank(int? value)
		{
			rank=value;
		}
		private string deckName;
		public string GetDeckName()
		{
			return deckName;
		}
		public void SetDeckName(string value)
		{
			deckName=value;
		}
		private bool isWinner;
		public bool GetIsWinner()
		{
			return isWinner;
		}
		public void SetIsWinner(bool value)
		{
			isWinner=value;
		}
		/// <summary>
		/// Set independently of isWinner, since nothing here ties the two flags together, so both
		/// or neither can be true.
		/// </summary>
		private bool isLoser;
		public bool GetIsLoser()
		{
			return isLoser;
		}
		public void SetIsLoser(bool value)
		{
			isLoser=value;
		}
		private DateTime recordedAt;
		public DateTime GetRecordedAt()
		{
			return recordedAt;
		}
		public void SetRecordedAt(DateTime value)
		{
			recordedAt=value;
		}
		/// <summary>
		/// The field initializer runs once per new instance and calls IdGenerator.DefaultSummary();
		/// an object initializer that sets Summary overwrites that value through the init accessor,
		/// after which the readonly field cannot change.
		/// </summary>
		private readonly string summary=Resources.IdGenerator.DefaultSummary();
		public string Summary
		{
			get
			{
				return summary;
			}
			init
			{
				summary=value;
			}
		}
		private string memo;
		public string GetMemo()
		{
			return memo;
		}
		public void SetMemo(string value)
		{
			memo=value;
		}
	}
	/// <summary>
	/// Top-level JSON shape: one match entry under the log key and a list of player profiles under
	/// "players". Both are required, so System.Text.Json throws a JsonException during
	/// deserialization when either key is absent.
	/// </summary>
	public sealed class MatchLog
	{
		public MatchLog()
		{
		}
		[JsonPropertyName("mtgo_match_log")]
		public required MatchEntry Log
		{
			get;
			init;
		}
		[JsonPropertyName("players")]
		public required System.Collections.Generic.List<PlayerProfile> Players
		{
			get;
			init;
		}
	}
	/// <summary>
	/// Flat match result as read from JSON: absent string keys leave null, absent int counts leave
	/// 0 and absent nullable values leave null, so a count of 0 cannot be told apart from a missing
	/// key.
	/// </summary>
	public sealed class MatchEntry
	{
		public MatchEntry()
		{
		}
		[JsonPropertyName("action")]
		public string Action
		{
			get;
			init;
		}
		[JsonPropertyName("structure")]
		public string Structure
		{
			get;
			init;
		}
		/// <summary>
		/// The only required key in this entry: deserialization throws when it is absent, while
		/// missing player, name or winner keys just leave null.
		/// </summary>
		[JsonPropertyName("mtgo_id")]
		public required string MtgoId
		{
			get;
			init;
		}
		[JsonPropertyName("mtgo_player1_id")]
		public string Player1Id
		{
			get;
			init;
		}
		[JsonPropertyName("mtgo_player2_id")]
		public string Player2Id
		{
			get;
			init;
		}
		[JsonPropertyName("player1_name")]
		public string Player1Name
		{
			get;
			init;
		}
		[JsonPropertyName("player2_name")]
		public string Player2Name
		{
			get;
			init;
		}
		[JsonPropertyName("winner")]
		public string Winner
		{
			get;
			init;
		}
		[JsonPropertyName("player1_wins")]
		public int Player1Wins
		{
			get;
			init;
		}
		[JsonPropertyName("player1_losses")]
		public int Player1Losses
		{
			get;
			init;
		}
		[JsonPropertyName("player1_draws")]
		public int Player1Draws
		{
			get;
			init;
		}
		[JsonPropertyName("player2_wins")]
		public int Player2Wins
		{
			get;
			init;
		}
		[JsonPropertyName("player2_losses")]
		public int Player2Losses
		{
			get;
			init;
		}
		[JsonPropertyName("player2_draws")]
		public int Player2Draws
		{
			get;
			init;
		}
		/// <summary>
		/// Declared as int? rather than a floating type, so a fractional value such as 12.5 in the
		/// JSON makes deserialization throw instead of rounding.
		/// </summary>
		[JsonPropertyName("match_time_in_minutes")]
		public int? MatchTimeInMinutes
		{
			get;
			init;
		}
		/// <summary>
		/// System.Text.Json reads DateTime from ISO 8601 text; a JSON null or a missing key leaves
		/// this property null.
		/// </summary>
		[JsonPropertyName("processed_at")]
		public DateTime? ProcessedAt
		{
			get;
			init;
		}
		[JsonPropertyName("created_at")]
		public DateTime? CreatedAt
		{
			get;
			init;
		}
	}
	/// <summary>
	/// One card line in a catalog: CardName must be present in the JSON, while CatalogId and
	/// Quantity fall back to 0 when their keys are absent.
	/// </summary>
	public sealed class CatalogCardEntry
	{
		public CatalogCardEntry()
		{
		}
		[JsonPropertyName("catalog_id")]
		public int CatalogId
		{
			get;
			init;
		}
		[JsonPropertyName("card_name")]
		public required string CardName
		{
			get;
			init;
		}
		[JsonPropertyName("quantity")]
		public int Quantity
		{
			get;
			init;
		}
	}
	/// <summary>
	/// Deck aggregate whose string fields start from IdGenerator.DefaultText() and whose lists and
	/// nested objects start as fresh instances for each deck, so the getters return null only after
	/// a setter has stored null.
	/// </summary>
	public sealed class DeckList
	{
		private string title=Resources.IdGenerator.DefaultText();
		public string GetTitle()
		{
			return title;
		}
		public void SetTitle(string value)
		{
			title=value;
		}
		private string subtitle=Resources.IdGenerator.DefaultText();
		public string GetSubtitle()
		{
			return subtitle;
		}
		public void SetSubtitle(string value)
		{
			subtitle=value;
		}
		private string owner=Resources.IdGenerator.DefaultText();
		public string GetOwner()
		{
			return owner;
		}
		public void SetOwner(string value)
		{
			owner=value;
		}
		private string notes=Resources.IdGenerator.DefaultText();
		public string GetNotes()
		{
			return notes;
		}
		public void SetNotes(string value)
		{
			notes=value;
		}
		private DeckHeader header=new();
		public DeckHeader GetHeader()
		{
			return header;
		}
		public void SetHeader(DeckHeader value)
		{
			header=value;
		}
		private System.Collections.Generic.List<DeckCard> cards=new();
		/// <summary>
		/// Returns the stored list itself, not a copy, so adding or removing through the result
		/// changes this deck; every list getter below behaves the same way.
		/// </summary>
		public System.Collections.Generic.List<DeckCard> GetCards()
		{
			return cards;
		}
		/// <summary>
		/// Replaces the reference without copying, so the caller and the deck then share one list;
		/// passing null makes GetCards return null.
		/// </summary>
		public void SetCards(System.Collections.Generic.List<DeckCard> value)
		{
			cards=value;
		}
		/// <summary>
		/// mainCards and sideCards hold DeckSlot items while cards holds DeckCard items; nothing
		/// here keeps them in step, so adding to one list leaves the others unchanged.
		/// </summary>
		private System.Collections.Generic.List<DeckSlot> mainCards=new();
		public System.Collections.Generic.List<DeckSlot> GetMainCards()
		{
			return mainCards;
		}
		public void SetMainCards(System.Collections.Generic.List<DeckSlot> value)
		{
			mainCards=value;
		}
		private System.Collections.Generic.List<DeckSlot> sideCards=new();
		public System.Collections.Generic.List<DeckSlot> GetSideCards()
		{
			return sideCards;
		}
		public void SetSideCards(System.Collections.Generic.List<DeckSlot> value)
		{
			sideCards=value;
		}
		private System.Collections.Generic.List<DeckExtra> extras=new();
		public System.Collections.Generic.List<DeckExtra> GetExtras()
		{
			return extras;
		}
		public void SetExtras(System.Collections.Generic.List<DeckExtra> value)
		{
			extras=value;
		}
		private System.Collections.Generic.List<DeckRule> rules=new();
		public System.Collections.Generic.List<DeckRule> GetRules()
		{
			return rules;
		}
		public void SetRules(System.Collections.Generic.List<DeckRule> value)
		{
			rules=value;
		}
		/// <summary>
		/// String and string name the same type, so the field and its accessors agree.
		/// </summary>
		private System.Collections.Generic.List<String> tags=new();
		public System.Collections.Generic.List<string> GetTags()
		{
			return tags;
		}
		public void SetTags(System.Collections.Generic.List<string> value)
		{
			tags=value;
		}
		private DeckStats stats=new();
		public DeckStats GetStats()
		{
			return stats;
		}
		public void SetStats(DeckStats value)
		{
			stats=value;
		}
		private DeckSettings settings=new();
		public DeckSettings GetSettings()
		{
			return settings;
		}
		public void SetSettings(DeckSettings value)
		{
			settings=value;
		}
	}
	/// <summary>
	/// Labeled list of strings that follows the DeckList rules: label starts from
	/// IdGenerator.DefaultText(), items starts empty, and GetItems hands out the live list rather
	/// than a copy.
	/// </summary>
	public sealed class NameList
	{
		private string label=Resources.IdGenerator.DefaultText();
		public string GetLabel()
		{
			return label;
		}
		public void SetLabel(string value)
		{
			label=value;
		}
		private System.Collections.Generic.List<String> items=new();
		public System.Collections.Generic.List<string> GetItems()
		{
			return items;
		}
		public void SetItems(System.Collections.Generic.List<string> value)
		{
			items=value;
		}
	}
}
