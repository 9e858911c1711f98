/*
 * Wraps a failed entitlement fetch, putting its FetchError in both the message and Error.
 */
namespace Lannevo.Billing;

public sealed partial class EntitlementsClient
{
    public sealed partial class FetchException
    {
        public FetchException(FetchError error)
            : base($"Entitlement fetch failed: {error}.")
        {
            Error = error;
        }
    }
}
