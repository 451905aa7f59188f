/*
 * Pins down small rules of several value types: ValueRecord weight by kind, LogEvent and
 * BatchResult factories, TaggedItem labels, Dimensions sides, EmailMessage states, CardListing
 * completeness, MatchupInfo factories, and PriceData, StockLevels and Offer copying. Each
 * assertion fixes a boundary, so a change to any of these rules fails here first.
 */
using Xunit;
using BatchResult = Abstractions.BatchResult;
using CardListing = Catalog.CardListing;
using Contact = App.Documents.Contact;
using Dimensions = Api.Services.Dimensions;
using EmailMessage = Accounts.EmailMessage;
using EmailSendStatus = FenteRen.Core.Entities.Enums.EmailSendStatus;
using ErrorDetail = Abstractions.ErrorDetail;
using EventContext = Abstractions.EventContext;
using EventSource = Abstractions.EventSource;
using Ids = Resources.IdGenerator;
using LogEvent = Abstractions.LogEvent;
using MatchupInfo = Catalog.MatchupInfo;
using Offer = Api.Services.Offer;
using PriceData = App.Cards.PriceData;
using StockLevels = Api.Clients.StockLevels;
using TaggedItem = Api.Services.TaggedItem;
using ValueKind = Abstractions.ValueKind;
using ValueRecord = Abstractions.ValueRecord;

namespace FenteRen.Tests.Core;

public class SmallRulesTests
{
    [Fact]
    public void ValueRecord_weight_follows_the_kind()
    {
        // Counted and Weighted keep the given value, including a negative one; Ignored gives 0 and
        // an undefined kind gives 1.
        Assert.Equal(3, new ValueRecord(ValueKind.Counted, "x", 3).Weight);
        Assert.Equal(-2, new ValueRecord(ValueKind.Weighted, "x", -2).Weight);
        Assert.Equal(0, new ValueRecord(ValueKind.Ignored, "x", 3).Weight);
        Assert.Equal(1, new ValueRecord((ValueKind)99, "x", 3).Weight);
    }

    [Fact]
    public void LogEvent_and_BatchResult_factories()
    {
        var context = new EventContext(4, default(EventSource));
        var logged = LogEvent.Create(10, context, 2, "n", ("a", 1), ("b", "two"));
        // Version comes from CurrentVersion and Partition from the context's 4, while Code is the
        // 2 passed in.
        Assert.Equal((LogEvent.CurrentVersion, 4, 2), (logged.Version, logged.Partition, logged.Code));
        Assert.Equal("two", logged.Payload["b"]);
        // Repeating the payload key "a" throws ArgumentException.
        Assert.Throws<ArgumentException>(() => LogEvent.Create(10, context, 2, "n", ("a", 1), ("a", 2)));

        // An accepted batch holds the same event instance and a null reason; a rejected one has
        // empty, not null, event and error lists.
        var accepted = BatchResult.Accept([logged], Array.Empty<ErrorDetail>());
        Assert.True(accepted.Accepted);
        Assert.Null(accepted.RejectionReason);
        Assert.Same(logged, Assert.Single(accepted.Events));
        var rejected = BatchResult.Reject("full");
        Assert.Equal((false, "full"), (rejected.Accepted, rejected.RejectionReason));
        Assert.Empty(rejected.Events);
        Assert.Empty(rejected.Errors);
    }

    [Fact]
    public void TaggedItem_label_and_Dimensions_sides()
    {
        // Each contact kind gets its own prefix; Numbered shows the number, not the name, and an
        // undefined kind falls back to a third prefix instead of throwing.
        Assert.Equal(Ids.zow() + "Ann", new TaggedItem(Contact.Named, "Ann").DisplayLabel);
        Assert.Equal(Ids.zov() + "3", new TaggedItem(Contact.Numbered, "Ann", 3).DisplayLabel);
        Assert.Equal(Ids.zox() + "Ann", new TaggedItem((Contact)9, "Ann").DisplayLabel);

        // LargestSide is the maximum, 7 for 3, 7 and 2; one positive side makes a Dimensions
        // non-empty, while zeros with a negative side do not.
        Assert.Equal(7, new Dimensions(3, 7, 2).LargestSide);
        Assert.True(new Dimensions(0, 5, 0).IsNonEmpty);
        Assert.False(new Dimensions(0, -1, 0).IsNonEmpty);
    }

    [Fact]
    public void EmailMessage_sent_and_final_states()
    {
        var message = new EmailMessage();
        // A new message is neither sent nor final, and Sent is still not final.
        Assert.False(message.IsSent || message.IsFinalState);
        message.Status = EmailSendStatus.Sent;
        Assert.True(message.IsSent);
        Assert.False(message.IsFinalState);
        foreach (var status in new[] { EmailSendStatus.PermanentFailure, EmailSendStatus.RetryExhausted, EmailSendStatus.Suppressed })
        {
            message.Status = status;
            Assert.True(message.IsFinalState);
        }
        // Failed is not final, unlike the three statuses above.
        message.Status = EmailSendStatus.Failed;
        Assert.False(message.IsFinalState);
    }

    [Fact]
    public void CardListing_completes_only_at_its_rank()
    {
        // Complete only when copies equal rank: 4 of 4 passes, 3 or 5 of 4 fail, and 0 of 0 fails
        // as well.
        CardListing Listing(int rank, int copies) => new() { Code = "c", Name = "n", Category = "k", Rank = rank, Copies = copies };
        Assert.True(Listing(4, 4).IsComplete);
        Assert.False(Listing(4, 3).IsComplete);
        Assert.False(Listing(4, 5).IsComplete);
        Assert.False(Listing(0, 0).IsComplete);
    }

    [Fact]
    public void MatchupInfo_factories_set_their_view()
    {
        // FromRound sets the league view, FromPlayers the Swiss view, and FromArchetype neither;
        // fields that a factory does not use stay null.
        var league = MatchupInfo.FromRound(2, "Bo", "Burn", "Zoo");
        Assert.Equal((true, false, 2, "Bo", "Burn", "Zoo"),
            (league.IsLeague, league.IsSwiss, league.RoundNumber, league.Opponent, league.Archetype1, league.Archetype2));
        Assert.Null(league.Player);
        var swiss = MatchupInfo.FromPlayers("Bo", "Al");
        Assert.Equal((false, true, "Bo", "Al"), (swiss.IsLeague, swiss.IsSwiss, swiss.Opponent, swiss.Player));
        Assert.Null(swiss.RoundNumber);
        var archetype = MatchupInfo.FromArchetype("Bo", "Burn");
        Assert.Equal((false, false, "Bo", "Burn"), (archetype.IsLeague, archetype.IsSwiss, archetype.Opponent, archetype.Archetype));
        Assert.Null(archetype.Archetype1);
    }

    [Fact]
    public void PriceData_StockLevels_and_Offer_copies()
    {
        // Emptiness goes by PageCount: a CardCount of 5 still counts as empty, a PageCount of 1
        // does not.
        Assert.True(new PriceData { CardCount = 5 }.IsEmpty);
        Assert.False(new PriceData { PageCount = 1 }.IsEmpty);

        var empty = StockLevels.CreateEmpty();
        Assert.Equal(StockLevels.CreateEmpty(), empty);
        Assert.Empty(empty.GetLabels());

        var offer = new Offer { Index = 1, Title = "t", Level = 2, Note = "n" };
        offer.SetCount(3);
        offer.SetLocked(true);
        offer.SetMaximum(9);
        offer.SetUpperBound(8);
        offer.GetAliases()["Ace"] = 1;
        // Clone copies the scalar fields and the set values, but the copy's alias map starts empty
        // even though the original holds an entry.
        var copy = offer.Clone();
        Assert.NotSame(offer, copy);
        Assert.Equal((1, "t", 2, "n", 3, true, 9, 8), (copy.Index, copy.Title, copy.Level, copy.Note,
            copy.GetCount(), copy.IsLocked(), copy.GetMaximum(), copy.GetUpperBound()));
        Assert.Empty(copy.GetAliases());
    }
}
