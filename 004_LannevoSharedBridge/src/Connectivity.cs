using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace Lannevo.SharedBridge;

/// <summary>
/// Why an AI request failed to reach the brain.
/// </summary>
public enum ConnectivityFault
{
    /// <summary>No network interface is up — the machine has no connection at all.</summary>
    Offline,
    /// <summary>Online, but the brain server could not be reached.</summary>
    ServerUnreachable,
}

/// <summary>
/// Detects offline state and classifies network failures for the shared clients.
/// Exception *types* are checked first, with substring matching only as a last resort.
/// </summary>
public static class Connectivity
{
    /// <summary>Where the user contacts support when access is blocked.</summary>
    public const string SupportEmail = "support@helpdesk.example";

    /// <summary>True when a usable network interface is up (not a guarantee the internet is reachable).</summary>
    public static bool IsOnline => NetworkInterface.GetIsNetworkAvailable();

    /// <summary>
    /// Classifies an exception from a brain call.
    ///
    /// <para>A failure is reported as offline or the brain being unreachable.</para>
    /// </summary>
    /// <param name="ex">The exception caught around the AI call, if any.</param>
    public static ConnectivityFault Classify(System.Exception? ex = null)
    {
        // The interface check runs before the exception is examined, so with no interface up every
        // failure reports Offline, even a null exception.
        if (!IsOnline) return ConnectivityFault.Offline;
        // Walks the InnerException chain because HTTP clients usually wrap the socket error; the
        // first SocketException found decides the result.
        for (var e = ex; e is not null; e = e.InnerException)
        {
            if (e is SocketException se)
            {
                // These codes mean the network or DNS lookup failed, which is treated as offline;
                // any other socket error, such as a refused connection, means the server was
                // unreachable.
                return se.SocketErrorCode switch
                {
                    SocketError.NetworkDown
                        or SocketError.NetworkUnreachable
                        or SocketError.HostUnreachable
                        or SocketError.HostNotFound
                        or SocketError.TryAgain
                        or SocketError.NoData => ConnectivityFault.Offline,
                    _ => ConnectivityFault.ServerUnreachable,
                };
            }
        }
        // Last resort: platform-specific "no route / no host" wording.
        var msg = (ex?.Message ?? "").ToLowerInvariant();
        // Only the outer exception's message is checked, not inner ones; matching is lowercase, so
        // wording differs by platform but not by case.
        if (msg.Contains("no such host") || msg.Contains("network is unreachable")
            || msg.Contains("name resolution") || msg.Contains("nodename nor servname")
            || msg.Contains("name or service not known"))
        {
            return ConnectivityFault.Offline;
        }
        // Anything unmatched, including a null exception while online, counts as the server being
        // unreachable.
        return ConnectivityFault.ServerUnreachable;
    }
}
