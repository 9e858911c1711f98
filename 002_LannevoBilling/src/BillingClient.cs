/*
 * Exchanges the signed-in user's access token for a short-lived bridge token from the API.
 * GetBridgeTokenAsync first checks the auth session and gets a valid access token. It then POSTs
 * the requested purpose as JSON with a Bearer header and reads the response body. Each failure
 * becomes a BridgeException: NotSignedIn when there is no session or token, Unauthorized on HTTP
 * 401, and Transport for network errors, other non-2xx codes or an unusable body.
 */
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using Lannevo.Auth;
using Lannevo.SharedBridge;

namespace Lannevo.Billing;

/// <summary>
/// Thin wrapper around the API <c>/v1/auth/web/bridge</c> endpoint that turns
/// the signed-in user's access token into a short-lived bridge token.
/// </summary>
public sealed partial class BillingClient : IDisposable
{
    /// <summary>
    /// Sent lowercased as the "purpose" field, so renaming a member changes the value the server
    /// receives.
    /// </summary>
    public enum BridgePurpose
    {
        Upgrade,
        Manage,
        View,
    }

    /// <summary>
    /// Each failure path in GetBridgeTokenAsync maps to exactly one of these values.
    /// </summary>
    public enum BridgeError
    {
        NotSignedIn,
        Unauthorized,
        Transport,
    }

    public sealed partial class BridgeException : Exception
    {
        public BridgeError Error { get; }
    }

    private readonly string _baseUrl;
    private readonly HttpClient _http;
    private readonly AuthSessionManager _auth;

    public BillingClient(AuthSessionManager auth)
    {
        _auth = auth;
        _baseUrl = LannevoEndpoints.ApiBaseUrl;
        // A request that exceeds this 12-second timeout throws inside SendAsync and is reported as
        // Transport.
        _http = new HttpClient { Timeout = TimeSpan.FromSeconds(12) };
    }

    /// <summary>
    /// POSTs the purpose as a JSON body to the bridge endpoint and returns the
    /// minted token. Throws <see cref="BridgeException"/> on auth / transport errors.
    /// </summary>
    public async Task<string> GetBridgeTokenAsync(BridgePurpose purpose)
    {
        // Checked before any token or network work, so a signed-out user never triggers a request.
        if (!_auth.IsAuthenticated)
        {
            throw new BridgeException(BridgeError.NotSignedIn);
        }

        string accessToken;
        try
        {
            // Any exception from obtaining or refreshing the token is reported as NotSignedIn, and
            // the original exception is dropped.
            accessToken = await _auth.GetValidAccessTokenAsync();
        }
        catch
        {
            throw new BridgeException(BridgeError.NotSignedIn);
        }

        // For example, BridgePurpose.Upgrade serializes to {"purpose":"upgrade"}.
        var payload = JsonSerializer.Serialize(new { purpose = purpose.ToString().ToLowerInvariant() });
        var request = new HttpRequestMessage(HttpMethod.Post, _baseUrl + "/v1/auth/web/bridge")
        {
            Content = new StringContent(payload, Encoding.UTF8, "application/json"),
        };
        request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
        request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

        HttpResponseMessage response;
        byte[] data;
        try
        {
            response = await _http.SendAsync(request);
            data = await response.Content.ReadAsByteArrayAsync();
        }
        catch
        {
            throw new BridgeException(BridgeError.Transport);
        }

        var statusCode = (int)response.StatusCode;
        // 401 is tested before the 2xx range check so that it yields Unauthorized rather than
        // Transport. A 503, for example, falls through to Transport.
        if (statusCode == 401)
        {
            throw new BridgeException(BridgeError.Unauthorized);
        }
        if (statusCode < 200 || statusCode > 299)
        {
            throw new BridgeException(BridgeError.Transport);
        }

        try
        {
            var bridge = JsonSerializer.Deserialize<BridgeResponse>(data, JsonOpts);
            // A missing bridge_token keeps its "" default, so both a null result and an empty
            // token count as Transport.
            if (bridge is null || string.IsNullOrEmpty(bridge.bridge_token))
            {
                throw new BridgeException(BridgeError.Transport);
            }
            return bridge.bridge_token;
        }
        catch (BridgeException)
        {
            throw;
        }
        catch
        {
            throw new BridgeException(BridgeError.Transport);
        }
    }

    /// <summary>
    /// Property names mirror the snake_case JSON keys, and the case-insensitive options below also
    /// accept other casings of them.
    /// </summary>
    private sealed class BridgeResponse
    {
        public string bridge_token { get; set; } = "";
        public int expires_in { get; set; }
    }

    private static readonly JsonSerializerOptions JsonOpts = new()
    {
        PropertyNameCaseInsensitive = true,
    };

    public void Dispose() => _http.Dispose();
}
