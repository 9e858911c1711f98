/*
 * Wraps a failed bridge-token request, putting its BridgeError in both the message and Error.
 */
namespace Lannevo.Billing;

public sealed partial class BillingClient
{
    public sealed partial class BridgeException
    {
        public BridgeException(BridgeError error)
            : base($"Bridge token request failed: {error}.")
        {
            Error = error;
        }
    }
}
