/*
 * Tests for the shared bridge types. They cover how Connectivity.Classify turns exceptions into
 * Offline or ServerUnreachable and which wire strings SurfaceTag produces. They also cover how
 * EntitlementSnapshot derives remaining credits, display data and header text from plan, status
 * and credit counts.
 */
using System.Net.Sockets;
using Lannevo.SharedBridge;

namespace Lannevo.Tests;

public class SharedBridgeTests
{
    [Fact]
    public void Connectivity_Classify_FollowsSocketErrorsAndWording()
    {
        // With no interface up every failure is Offline, so the other answers only hold online.
        if (!Connectivity.IsOnline)
        {
            Assert.Equal(ConnectivityFault.Offline, Connectivity.Classify(new SocketException((int)SocketError.ConnectionRefused)));
            return;
        }
        // Classify looks through an HttpRequestException to its inner SocketException:
        // host-not-found reads as Offline, connection-refused as ServerUnreachable.
        Assert.Equal(ConnectivityFault.Offline, Connectivity.Classify(new HttpRequestException("wrapped", new SocketException((int)SocketError.HostNotFound))));
        Assert.Equal(ConnectivityFault.ServerUnreachable, Connectivity.Classify(new HttpRequestException("wrapped", new SocketException((int)SocketError.ConnectionRefused))));
        // Without any socket error, the message text alone can mark the fault as Offline.
        Assert.Equal(ConnectivityFault.Offline, Connectivity.Classify(new Exception("Name or service not known")));
        Assert.Equal(ConnectivityFault.ServerUnreachable, Connectivity.Classify(new TaskCanceledException("timed out")));
        // A timeout, or no exception at all, falls to ServerUnreachable.
        Assert.Equal(ConnectivityFault.ServerUnreachable, Connectivity.Classify());
    }

    [Fact]
    public void SurfaceTag_ToApiString_UsesWireStrings()
    {
        Assert.Equal("email_client", SurfaceTag.EmailClient.ToApiString());
        Assert.Equal("code_or_terminal", SurfaceTag.CodeOrTerminal.ToApiString());
        // A value outside the enum yields "unknown" instead of throwing.
        Assert.Equal("unknown", ((SurfaceTag)99).ToApiString());
    }

    /// <summary>
    /// Arguments are daily quota, used today, monthly quota and used this month, each wrapped in a
    /// CreditBucket; the period end is fixed so the Pro header text is predictable.
    /// </summary>
    private static EntitlementSnapshot Snapshot(PlanTier plan, PlanStatus status, int dailyQuota, int usedToday, int monthlyQuota, int usedThisMonth) =>
        new("u1", plan, status, new CreditBucket(dailyQuota), new CreditBucket(usedToday), new CreditBucket(monthlyQuota), new CreditBucket(usedThisMonth),
            null, null, new DateTime(2026, 3, 5), CancelAtPeriodEnd: true, PreviouslyPro: false, CacheTtlSeconds: 60);

    [Fact]
    public void EntitlementSnapshot_Free_CountsDailyCreditsOnly()
    {
        // Twelve used against a quota of ten leaves 0, not −2, while the header still shows the
        // raw 12/10; a free plan has no monthly pool.
        var free = Snapshot(PlanTier.Free, PlanStatus.Free, 10, 12, 0, 0);
        Assert.False(free.IsActivePro);
        Assert.Equal((0, (int?)null, (int?)0, false), (free.RemainingDailyCredits, free.RemainingMonthlyCredits, free.RemainingToneConversions, free.HasRewriteCreditsRemaining));
        Assert.Equal(new RewriteCreditsDisplay(RewriteCreditsDisplayKind.DailyOnly, 0, 10), free.RewriteCreditsDisplay);
        Assert.Equal("Lannevo — Free · 12/10 used today", free.HeaderLabel());
        Assert.StartsWith("Daily limit reached.", free.QuotaExhaustedMessage);
    }

    [Fact]
    public void EntitlementSnapshot_ActivePro_UsesMonthlyPool()
    {
        // Daily credits are spent (10 of 10), but the monthly pool has 2000 − 1500 = 500 left, so
        // rewrites remain available.
        var pro = Snapshot(PlanTier.Pro, PlanStatus.Active, 10, 10, 2000, 1500);
        Assert.True(pro.IsActivePro);
        Assert.Equal((0, (int?)500, (int?)null, true), (pro.RemainingDailyCredits, pro.RemainingMonthlyCredits, pro.RemainingToneConversions, pro.HasRewriteCreditsRemaining));
        Assert.Equal(new RewriteCreditsDisplay(RewriteCreditsDisplayKind.Pro, 0, 10, 500, 2000), pro.RewriteCreditsDisplay);
        Assert.Equal("Lannevo — Pro · ends Mar 5", pro.HeaderLabel());
        // A canceled Pro plan keeps the Pro header but follows free-tier credit rules.
        var canceled = pro with { Status = PlanStatus.Canceled, CancelAtPeriodEnd = false };
        // With status Canceled and CancelAtPeriodEnd off, the header drops its end part, and the
        // spent daily credits leave no rewrites.
        Assert.Equal((false, false, "Lannevo — Pro"), (canceled.IsActivePro, canceled.HasRewriteCreditsRemaining, canceled.HeaderLabel()));
    }
}
