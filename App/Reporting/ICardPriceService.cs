/*
 * Declares two cancellable calls that take a card name and both return CardPrice2.
 */
using Accounts;
using System.Threading;
using System.Threading.Tasks;

namespace App.Reporting;

public interface ICardPriceService
{
    Task<CardPrice2> GetCardPrice(string cardName, CancellationToken cancellationToken = default);

    Task<CardPrice2> GetCardPriceHistory(string cardName, CancellationToken cancellationToken = default);
}
