// Stand-in for the sign-in service's session manager, which is not part of this repository.
// Sign-in is not rebuilt here: the manager only holds the access token handed to its constructor
// (none means signed out) and never signs in, refreshes or expires it.
namespace Lannevo.Auth;

public sealed class AuthSessionManager
{
    private readonly string? _accessToken;

    public AuthSessionManager(string? accessToken = null)
    {
        _accessToken = accessToken;
    }

    public bool IsAuthenticated => !string.IsNullOrEmpty(_accessToken);

    /// <summary>Returns the held token; throws when signed out.</summary>
    public Task<string> GetValidAccessTokenAsync() => IsAuthenticated
        ? Task.FromResult(_accessToken!)
        : Task.FromException<string>(new InvalidOperationException("Not signed in."));
}
