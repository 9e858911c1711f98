/*
 * Loads the caller's entitlement snapshot with a GET request and turns HTTP and parse outcomes
 * into FetchException codes. When a session exists, FetchAsync attaches a Bearer token. If that
 * token cannot be obtained, it sends the request anonymously. Responses with a 2xx status are
 * decoded by ParseSnapshot, using camelCase naming and string enums. ParseSnapshot is also public
 * and static, so other callers can decode the same payload from bytes or a string.
 */
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Lannevo.Auth;
using Lannevo.SharedBridge;

namespace Lannevo.Billing;

/// <summary>
/// Fetches the entitlement snapshot from <c>/v1/entitlements/me</c>. An
/// authenticated GET goes through
/// <see cref="AuthSessionManager.GetValidAccessTokenAsync"/>; an anonymous one
/// simply omits the Authorization header.
/// </summary>
public sealed partial class EntitlementsClient : IDisposable
{
    /// <summary>
    /// Unauthorized is for 401, Transport for network failures or other non-2xx codes, and Decoding
    /// for a body that cannot become a snapshot.
    /// </summary>
    public enum FetchError
    {
        Unauthorized,
        Transport,
        Decoding,
    }

    public sealed partial class FetchException : Exception
    {
        public FetchError Error { get; }
    }

    private readonly string _baseUrl;
    private readonly HttpClient _http;
    private readonly AuthSessionManager _auth;
    private static readonly JsonSerializerOptions JsonOpts = BuildJsonOpts();

    /// <summary>
    /// CamelCase naming maps a property such as PreviouslyPro to "previouslyPro", and
    /// case-insensitive matching also accepts other casings. The enum converter reads names such as
    /// "free" and rejects numbers, so a numeric value like "plan": 1 fails to deserialize and
    /// becomes Decoding inside FetchAsync.
    /// </summary>
    private static JsonSerializerOptions BuildJsonOpts()
    {
        return new JsonSerializerOptions
        {
            PropertyNameCaseInsensitive = true,
            PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
            Converters = { new JsonStringEnumConverter(JsonNamingPolicy.CamelCase, false) },
        };
    }

    public EntitlementsClient(AuthSessionManager auth)
    {
        _auth = auth;
        _baseUrl = LannevoEndpoints.ApiBaseUrl;
        _http = new HttpClient { Timeout = TimeSpan.FromSeconds(12) };
    }

    /// <summary>
    /// Loads the entitlement snapshot. Non-2xx / parse failures surface as
    /// <see cref="FetchException"/> so callers can decide what to degrade to.
    /// </summary>
    public async Task<EntitlementSnapshot> FetchAsync()
    {
        var request = new HttpRequestMessage(HttpMethod.Get, _baseUrl + "/v1/entitlements/me");
        request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

        // A failure to get a token does not stop the fetch. The request simply goes out without
        // credentials.
        if (_auth.IsAuthenticated)
        {
            string? token = null;
            try
            {
                token = await _auth.GetValidAccessTokenAsync();
            }
            catch
            {
                // Unauthenticated path still works.
            }
            if (token is not null)
            {
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            }
        }

        HttpResponseMessage response;
        byte[] data;
        try
        {
            response = await _http.SendAsync(request);
            data = await response.Content.ReadAsByteArrayAsync();
        }
        catch
        {
            throw new FetchException(FetchError.Transport);
        }

        var statusCode = (int)response.StatusCode;
        // An anonymous request rejected with 401 also maps to Unauthorized.
        if (statusCode == 401)
        {
            throw new FetchException(FetchError.Unauthorized);
        }
        if (statusCode < 200 || statusCode > 299)
        {
            throw new FetchException(FetchError.Transport);
        }

        try
        {
            // A FetchException from ParseSnapshot passes through unchanged. Any other exception,
            // such as a JsonException, becomes Decoding.
            return ParseSnapshot(data);
        }
        catch (FetchException)
        {
            throw;
        }
        catch
        {
            throw new FetchException(FetchError.Decoding);
        }
    }

    /// <summary>Static decoder for the entitlement snapshot payload.</summary>
    public static EntitlementSnapshot ParseSnapshot(byte[] data)
    {
        var snapshot = JsonSerializer.Deserialize<EntitlementSnapshot>(data, JsonOpts);
        // Deserialize returns null when the body is the JSON literal null, and that case is
        // reported as Decoding.
        if (snapshot is null)
        {
            throw new FetchException(FetchError.Decoding);
        }
        return snapshot;
    }

    /// <summary>
    /// Encodes the string as UTF-8 and then decodes it like the byte overload. When called
    /// directly, a malformed payload surfaces as a JsonException rather than a FetchException.
    /// </summary>
    public static EntitlementSnapshot ParseSnapshot(string json)
    {
        return ParseSnapshot(Encoding.UTF8.GetBytes(json));
    }

    public void Dispose() => _http.Dispose();
}
