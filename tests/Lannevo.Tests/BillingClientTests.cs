/*
 * Tests the entitlement and billing clients end to end against an in-process HTTP listener. Each
 * test starts a LoopbackApi with a fixed status and body, which points the process-wide API URL
 * variable at itself. It then checks the parsed result or the mapped error, together with the
 * requests the listener recorded. The clients find the listener only through that variable, so
 * every test sets it before calling. The last two tests set it directly, to reach a dead port or
 * the default.
 */
using System.Net;
using System.Net.Sockets;
using Lannevo.Auth;
using Lannevo.Billing;
using Lannevo.SharedBridge;
using static Lannevo.Billing.BillingClient;
using static Lannevo.Billing.EntitlementsClient;

namespace Lannevo.Tests;

/// <summary>
/// A loopback backend that answers every request with one status and body, records what came in
/// and points LANNEVO_API_URL at itself.
/// </summary>
internal sealed class LoopbackApi : IDisposable
{
    private readonly HttpListener _listener = new();
    /// <summary>
    /// Filled by the listener loop with one entry per request, in arrival order, each with its body
    /// read in full.
    /// </summary>
    public List<(string Path, string? Authorization, string Body)> Requests { get; } = new();

    public LoopbackApi(int status, string body)
    {
        var url = $"http://127.0.0.1:{FreePort()}/";
        _listener.Prefixes.Add(url);
        _listener.Start();
        Environment.SetEnvironmentVariable("LANNEVO_API_URL", url.TrimEnd('/'));
        _ = Task.Run(async () =>
        {
            while (true)
            {
                HttpListenerContext context;
                // Dispose closes the listener, which makes the pending GetContextAsync throw and
                // ends this loop.
                try { context = await _listener.GetContextAsync(); } catch { return; }
                using (var reader = new StreamReader(context.Request.InputStream))
                {
                    // The request is recorded before the response goes out, so its entry is
                    // already present by the time the client's await returns.
                    Requests.Add((context.Request.Url!.AbsolutePath, context.Request.Headers["Authorization"], await reader.ReadToEndAsync()));
                }
                // The status has to be set before the body is written, because the headers go out
                // with the first write.
                context.Response.StatusCode = status;
                var bytes = System.Text.Encoding.UTF8.GetBytes(body);
                await context.Response.OutputStream.WriteAsync(bytes);
                context.Response.Close();
            }
        });
    }

    public static int FreePort()
    {
        // Port 0 lets the OS pick a free port, which is released at once. That leaves a port
        // nothing listens on until the caller binds it.
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        var port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        return port;
    }

    public void Dispose() => _listener.Close();
}

public class BillingClientTests
{
    /// <summary>
    /// In the $$ raw string, holes use double braces so that single braces stay JSON. Plan "pro"
    /// switches status to active and monthly credits to 2000.
    /// </summary>
    private static string SnapshotJson(string plan = "free", int usedToday = 3, bool previouslyPro = false) => $$"""
        {"userId": "u1", "plan": "{{plan}}", "status": "{{(plan == "pro" ? "active" : "free")}}",
         "dailyQuota": {"credits": 10}, "usageToday": {"credits": {{usedToday}}},
         "monthlyQuota": {"credits": {{(plan == "pro" ? 2000 : 0)}}}, "usageThisMonth": {"credits": 0},
         "dailyResetAt": "2026-12-14T00:00:00Z", "creditsResetAt": null, "renewsAt": null,
         "cancelAtPeriodEnd": false, "previouslyPro": {{(previouslyPro ? "true" : "false")}}, "cacheTtlSeconds": 300}
        """;

    [Fact]
    public async Task EntitlementsClient_FetchAsync_SendsBearerOnlyWhenSignedIn()
    {
        using var api = new LoopbackApi(200, SnapshotJson());
        var anonymous = await new EntitlementsClient(new AuthSessionManager()).FetchAsync();
        var signedIn = await new EntitlementsClient(new AuthSessionManager("tok")).FetchAsync();

        // With the defaults, the parsed snapshot has plan free, status free, 10 daily credits and
        // 3 used today.
        Assert.Equal((PlanTier.Free, PlanStatus.Free, 10, 3), (signedIn.Plan, signedIn.Status, signedIn.DailyQuota.Credits, signedIn.UsageToday.Credits));
        Assert.Equal(new DateTime(2026, 12, 14, 0, 0, 0, DateTimeKind.Utc), signedIn.DailyResetAt);
        // The listener returns the same body to both calls, so the records compare equal; only the
        // Authorization header differs.
        Assert.Equal(anonymous, signedIn);
        Assert.Equal(new[] { ("/v1/entitlements/me", (string?)null), ("/v1/entitlements/me", "Bearer tok") }, api.Requests.Select(r => (r.Path, r.Authorization)));
    }

    [Fact]
    public async Task EntitlementManager_RefreshAsync_PublishesSnapshotAndGatesToneConversion()
    {
        using var api = new LoopbackApi(200, SnapshotJson(previouslyPro: true));
        var auth = new AuthSessionManager("tok");
        var manager = new EntitlementManager(auth, new EntitlementsClient(auth));
        var published = new List<EntitlementSnapshot?>();
        var first = new TaskCompletionSource<EntitlementSnapshot?>();
        // The handler may run on another thread, hence the lock and a completion source to await
        // the first publication.
        manager.OnSnapshotChanged += s => { lock (published) published.Add(s); first.TrySetResult(s); };

        await manager.RefreshAsync();
        Assert.Same(manager.Snapshot, await first.Task.WaitAsync(TimeSpan.FromSeconds(5)));
        Assert.True(manager.CanRunToneConversion);
        Assert.True(manager.ShouldShowWelcomeBack);
        Assert.StartsWith("Daily limit reached.", manager.QuotaExhaustedMessage);

        // This manager gets the same 200 snapshot, so only the missing sign-in differs from the
        // manager above.
        var signedOut = new EntitlementManager(new AuthSessionManager(), new EntitlementsClient(new AuthSessionManager()));
        await signedOut.RefreshAsync();
        Assert.False(signedOut.CanRunToneConversion);

        // Only the first Clear has a snapshot to drop, so it alone notifies.
        manager.Clear();
        manager.Clear();
        Assert.Null(manager.Snapshot);
        Assert.Equal("AI rewrite credits exhausted.", manager.QuotaExhaustedMessage);
        // Gives any late notification time to arrive. The two expected notifications come from the
        // refresh and the first Clear.
        await Task.Delay(200);
        lock (published) Assert.Equal(2, published.Count);
    }

    [Fact]
    public async Task BillingClient_GetBridgeTokenAsync_PostsPurposeWithBearer()
    {
        using var api = new LoopbackApi(200, """{"bridge_token": "bt-123", "expires_in": 300}""");
        Assert.Equal("bt-123", await new BillingClient(new AuthSessionManager("tok")).GetBridgeTokenAsync(BridgePurpose.Upgrade));
        var request = Assert.Single(api.Requests);
        // The body carries the purpose in lowercase under "purpose", and the bearer header comes
        // from the session.
        Assert.Equal(("/v1/auth/web/bridge", "Bearer tok", """{"purpose":"upgrade"}"""), request);

        // A signed-out client fails before any HTTP call, so the request count is still one
        // afterwards.
        var signedOut = await Assert.ThrowsAsync<BridgeException>(() => new BillingClient(new AuthSessionManager()).GetBridgeTokenAsync(BridgePurpose.Manage));
        Assert.Equal(BridgeError.NotSignedIn, signedOut.Error);
        Assert.Single(api.Requests);
    }

    /// <summary>
    /// 401 maps to Unauthorized and 503 to Transport. A 200 body that fails to parse, or is the
    /// literal null, maps to Decoding.
    /// </summary>
    [Theory]
    [InlineData(401, "{}", FetchError.Unauthorized)]
    [InlineData(503, "{}", FetchError.Transport)]
    [InlineData(200, "{ not json", FetchError.Decoding)]
    [InlineData(200, "null", FetchError.Decoding)]
    public async Task EntitlementsClient_FetchAsync_MapsFailures(int status, string body, FetchError expected)
    {
        using var api = new LoopbackApi(status, body);
        var error = await Assert.ThrowsAsync<FetchException>(() => new EntitlementsClient(new AuthSessionManager("tok")).FetchAsync());
        Assert.Equal(expected, error.Error);
    }

    /// <summary>
    /// A 200 reply that lacks bridge_token is reported as Transport, like a 500.
    /// </summary>
    [Theory]
    [InlineData(401, "{}", BridgeError.Unauthorized)]
    [InlineData(500, "{}", BridgeError.Transport)]
    [InlineData(200, """{"expires_in": 300}""", BridgeError.Transport)]
    public async Task BillingClient_GetBridgeTokenAsync_MapsFailures(int status, string body, BridgeError expected)
    {
        using var api = new LoopbackApi(status, body);
        var error = await Assert.ThrowsAsync<BridgeException>(() => new BillingClient(new AuthSessionManager("tok")).GetBridgeTokenAsync(BridgePurpose.View));
        Assert.Equal(expected, error.Error);
    }

    [Fact]
    public async Task Clients_ReportRefusedConnectionAsTransport()
    {
        // A port that was just released has no listener, so the connection is refused and both
        // clients report Transport.
        Environment.SetEnvironmentVariable("LANNEVO_API_URL", $"http://127.0.0.1:{LoopbackApi.FreePort()}");
        Assert.Equal(FetchError.Transport, (await Assert.ThrowsAsync<FetchException>(() => new EntitlementsClient(new AuthSessionManager()).FetchAsync())).Error);
        Assert.Equal(BridgeError.Transport, (await Assert.ThrowsAsync<BridgeException>(() => new BillingClient(new AuthSessionManager("tok")).GetBridgeTokenAsync(BridgePurpose.Upgrade))).Error);
    }

    [Fact]
    public void LannevoEndpoints_ReadsVariable_ElseCompiledDefault()
    {
        Environment.SetEnvironmentVariable("LANNEVO_API_URL", "http://127.0.0.1:1234");
        Assert.Equal("http://127.0.0.1:1234", LannevoEndpoints.ApiBaseUrl);
        // An empty value counts as unset and yields the compiled production URL.
        Environment.SetEnvironmentVariable("LANNEVO_API_URL", "");
        Assert.Equal(LannevoEndpoints.ProdApi, LannevoEndpoints.ApiBaseUrl);
    }
}
