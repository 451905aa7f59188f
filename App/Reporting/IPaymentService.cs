/*
 * Declares cancellable payment and subscription calls keyed by string user and plan identifiers.
 * Charges are addressed by integer identifiers for refunds and notes.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace App.Reporting;

public interface IPaymentService
{
    Task<PaymentResult> CreateCharge(string userId, string planId, CancellationToken cancellationToken = default);

    /// <summary>
    /// All four identifiers are strings, and the referee comes before the referrer.
    /// </summary>
    Task ApplyReferralReward(string refereeId, string referrerId, string referralCode, string subscriptionId, CancellationToken cancellationToken = default);

    /// <summary>
    /// Takes the amount as a decimal and three DateTime values: the payment time and the period
    /// start and end.
    /// </summary>
    Task RecordSubscriptionPayment(string userId, string planId, string stripeSubscriptionId, string stripeChargeId, decimal amount, DateTime paidAt, DateTime periodStart, DateTime periodEnd, CancellationToken cancellationToken = default);

    /// <summary>
    /// Takes no user identifier, unlike GetPaymentHistory and CancelSubscription.
    /// </summary>
    Task<SubscriptionInfo> GetSubscriptionInfo(CancellationToken cancellationToken = default);

    Task CancelSubscription(string userId, CancellationToken cancellationToken = default);

    Task<ChargeInfo> GetPaymentHistory(string userId, CancellationToken cancellationToken = default);

    Task<IReadOnlyList<PlanItem>> GetPlanItems(CancellationToken cancellationToken = default);

    Task RefundCharge(int chargeId, CancellationToken cancellationToken = default);

    Task AddPaymentNote(int chargeId, string note, CancellationToken cancellationToken = default);
}
