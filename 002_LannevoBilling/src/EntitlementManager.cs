/*
 * Holds the latest entitlement snapshot and derives the app's feature gates from it. Update,
 * RefreshAsync and Clear replace the snapshot and post a change event to the synchronization
 * context captured in the constructor.
 */
using System.Threading;
using Lannevo.Auth;
using Lannevo.SharedBridge;

namespace Lannevo.Billing;

/// <summary>
/// Maintains the current <see cref="EntitlementSnapshot"/> for the rest of the
/// app. Change notifications are posted to the synchronization context captured
/// at construction before invoking <see cref="OnSnapshotChanged"/>.
/// </summary>
public sealed class EntitlementManager
{
    private readonly AuthSessionManager _auth;
    private readonly EntitlementsClient _client;
    private readonly SynchronizationContext _ui;
    private EntitlementSnapshot? _snapshot;

    public event Action<EntitlementSnapshot?>? OnSnapshotChanged;

    public EntitlementManager(AuthSessionManager auth, EntitlementsClient client)
    {
        _auth = auth;
        _client = client;
        // Without a current context, the default SynchronizationContext.Post queues work to the
        // thread pool, so handlers may then run on any thread.
        _ui = SynchronizationContext.Current ?? new SynchronizationContext();
    }

    public EntitlementSnapshot? Snapshot => _snapshot;

    public bool CanRunCorrection => true;

    /// <summary>
    /// Requires both a session and remaining credits. A null snapshot gives false.
    /// </summary>
    public bool CanRunToneConversion =>
        _auth.IsAuthenticated && (_snapshot?.HasRewriteCreditsRemaining ?? false);

    public string QuotaExhaustedMessage =>
        _snapshot?.QuotaExhaustedMessage ?? "AI rewrite credits exhausted.";

    /// <summary>
    /// True only for a non-null snapshot whose Plan is Free and whose PreviouslyPro is true.
    /// </summary>
    public bool ShouldShowWelcomeBack =>
        _snapshot is { Plan: PlanTier.Free, PreviouslyPro: true };

    /// <summary>
    /// Notifies even when the snapshot is null or unchanged.
    /// </summary>
    public void Update(EntitlementSnapshot? snapshot)
    {
        _snapshot = snapshot;
        NotifyOnUi(snapshot);
    }

    /// <summary>
    /// Raises the event only if a snapshot existed, so repeated Clear calls notify once.
    /// </summary>
    public void Clear()
    {
        var prev = _snapshot;
        _snapshot = null;
        if (prev is not null)
        {
            NotifyOnUi(null);
        }
    }

    public async Task RefreshAsync()
    {
        // If FetchAsync throws, the exception propagates and the current snapshot stays as it was.
        var next = await _client.FetchAsync();
        Update(next);
    }

    private void NotifyOnUi(EntitlementSnapshot? snapshot)
    {
        // The handler list is read when the posted callback runs, and the snapshot is captured as
        // its argument.
        _ui.Post(_ => OnSnapshotChanged?.Invoke(snapshot), null);
    }
}
