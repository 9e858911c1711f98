/*
 * Turns one user's entitlement snapshot into quota checks and display text. Nearly every computed
 * member branches on IsActivePro, which chooses between the free daily bucket alone and the Pro
 * daily plus monthly pools. Remaining counts are clamped at zero and feed the has-credits check,
 * the display record and the exhaustion message. HeaderLabel branches on Plan alone, so an
 * inactive Pro plan still shows the Pro label.
 */
using System;

namespace Lannevo.SharedBridge;

public record EntitlementSnapshot(
    string UserId,
    PlanTier Plan,
    PlanStatus Status,
    CreditBucket DailyQuota,
    CreditBucket UsageToday,
    CreditBucket MonthlyQuota,
    CreditBucket UsageThisMonth,
    DateTime? DailyResetAt,
    DateTime? CreditsResetAt,
    DateTime? RenewsAt,
    bool CancelAtPeriodEnd,
    bool PreviouslyPro,
    int CacheTtlSeconds)
{
    /// <summary>
    /// Pro when Plan is Pro, the subscription is active and the monthly quota is non-zero.
    /// </summary>
    public bool IsActivePro => Plan == PlanTier.Pro
        && Status == PlanStatus.Active
        && MonthlyQuota.Credits > 0;

    /// <summary>
    /// Clamped so overuse never goes negative; for example, quota 10 with 12 used gives 0, not -2.
    /// </summary>
    public int RemainingDailyCredits => Math.Max(DailyQuota.Credits - UsageToday.Credits, 0);

    /// <summary>Pro monthly pool remainder, or null on the free tier.</summary>
    public int? RemainingMonthlyCredits => IsActivePro
        ? Math.Max(MonthlyQuota.Credits - UsageThisMonth.Credits, 0)
        : null;

    /// <summary>Daily tone conversions remaining on the free tier, or null on Pro.</summary>
    public int? RemainingToneConversions => IsActivePro ? null : RemainingDailyCredits;

    /// <summary>True when the most-restrictive applicable bucket still has credits.</summary>
    public bool HasRewriteCreditsRemaining
    {
        get
        {
            if (!IsActivePro)
                return RemainingDailyCredits > 0;

            // For active Pro, credits in either bucket are enough; the null fallback never applies
            // because RemainingMonthlyCredits is non-null whenever IsActivePro holds.
            return (RemainingMonthlyCredits ?? 0) > 0 || RemainingDailyCredits > 0;
        }
    }

    /// <summary>
    /// On the free tier the monthly fields are zeroed, so the display carries only the daily
    /// bucket.
    /// </summary>
    public RewriteCreditsDisplay RewriteCreditsDisplay => IsActivePro
        ? new RewriteCreditsDisplay(
            RewriteCreditsDisplayKind.Pro,
            DailyRemaining: RemainingDailyCredits,
            DailyQuota: DailyQuota.Credits,
            MonthlyRemaining: RemainingMonthlyCredits ?? 0,
            MonthlyQuota: MonthlyQuota.Credits)
        : new RewriteCreditsDisplay(
            RewriteCreditsDisplayKind.DailyOnly,
            DailyRemaining: RemainingDailyCredits,
            DailyQuota: DailyQuota.Credits,
            MonthlyRemaining: 0,
            MonthlyQuota: 0);

    public string QuotaExhaustedMessage => IsActivePro
        ? "AI rewrite credits exhausted — daily and monthly buckets are both empty."
        : "Daily limit reached. Open the menu bar → Upgrade to Pro for a 2,000-credit monthly pool.";

    public string HeaderLabel()
    {
        if (Plan == PlanTier.Pro)
        {
            // The end date appears only when cancellation is pending and a renewal date exists.
            if (CancelAtPeriodEnd && RenewsAt is not null)
                return $"Lannevo — Pro · ends {RenewsAt.Value:MMM d}";
            return "Lannevo — Pro";
        }

        return $"Lannevo — Free · {UsageToday.Credits}/{DailyQuota.Credits} used today";
    }
}
