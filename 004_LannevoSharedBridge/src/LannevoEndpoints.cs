namespace Lannevo.SharedBridge;

/// <summary>
/// Canonical Lannevo web endpoints for the native apps.
///
/// Production endpoints are the defaults. Point a build at a local backend (`dotnet build
/// /p:DefineConstants=LANNEVO_LOCAL_BACKEND`) to use the dev ports instead.
///
/// The environment variables `LANNEVO_API_URL` / `LANNEVO_LANDING_URL` override the compiled
/// defaults when they are set and not empty.
/// </summary>
public static class LannevoEndpoints
{
    public const string ProdApi       = "https://api.writing-service.example";
    public const string ProdLanding   = "https://writing-service.example";
    public const string LocalApi      = "http://localhost:3000";
    public const string LocalLanding  = "http://localhost:3200";

#if LANNEVO_LOCAL_BACKEND
    private const string DefaultApi     = LocalApi;
    private const string DefaultLanding = LocalLanding;
#else
    private const string DefaultApi     = ProdApi;
    private const string DefaultLanding = ProdLanding;
#endif

    public static string ApiBaseUrl  => Resolve("LANNEVO_API_URL", DefaultApi);

    public static string LandingOrigin => Resolve("LANNEVO_LANDING_URL", DefaultLanding);

    private static string Resolve(string envVar, string fallback)
    {
        var value = Environment.GetEnvironmentVariable(envVar);
        return string.IsNullOrEmpty(value) ? fallback : value;
    }
}
