/*
 * Enumerations for plan tier, subscription status, and how rewrite credits are shown.
 */
namespace Lannevo.SharedBridge;

public enum PlanTier
{
    Free,
    Pro,
}

public enum PlanStatus
{
    Active,
    Canceled,
    Free,
}

public enum RewriteCreditsDisplayKind
{
    DailyOnly,
    Pro,
}
