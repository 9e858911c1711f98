// Stand-in for the writing service's HTTP backend, which is not part of this repository. It serves
// only what the billing clients call, on LannevoEndpoints.LocalApi (http://localhost:3000) unless
// --urls names another address. Billing is not rebuilt: every user is on the free plan, and it
// never answers Pro.
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using Lannevo.SharedBridge;

var builder = WebApplication.CreateBuilder(args);
var app = builder.Build();

const int FreeDailyCredits = 10;
const int BridgeTokenSeconds = 300;
string[] bridgePurposes = { "upgrade", "manage", "view" };

// The bearer token stands for the signed-in user; a request without one is anonymous.
static string? Bearer(HttpRequest request)
{
    var header = request.Headers.Authorization.ToString();
    return header.StartsWith("Bearer ", StringComparison.Ordinal) && header.Length > 7 ? header[7..] : null;
}

app.MapGet("/v1/entitlements/me", (HttpRequest request) =>
{
    var token = Bearer(request);
    var userId = token is null
        ? "anonymous"
        : "user-" + Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(token)))[..12].ToLowerInvariant();
    return Results.Json(new
    {
        userId,
        plan = "free",
        status = "free",
        dailyQuota = new { credits = FreeDailyCredits },
        usageToday = new { credits = 0 },
        monthlyQuota = new { credits = 0 },
        usageThisMonth = new { credits = 0 },
        dailyResetAt = DateTime.UtcNow.Date.AddDays(1),
        creditsResetAt = (DateTime?)null,
        renewsAt = (DateTime?)null,
        cancelAtPeriodEnd = false,
        previouslyPro = false,
        cacheTtlSeconds = 300,
    });
});

app.MapPost("/v1/auth/web/bridge", async (HttpRequest request) =>
{
    if (Bearer(request) is null) return Results.Unauthorized();
    using var body = await JsonDocument.ParseAsync(request.Body);
    var purpose = body.RootElement.TryGetProperty("purpose", out var p) ? p.GetString() : null;
    if (purpose is null || !bridgePurposes.Contains(purpose)) return Results.BadRequest();
    return Results.Json(new
    {
        bridge_token = Convert.ToHexString(RandomNumberGenerator.GetBytes(32)).ToLowerInvariant(),
        expires_in = BridgeTokenSeconds,
    });
});

app.Run(builder.Configuration["urls"] ?? LannevoEndpoints.LocalApi);
