// Runs the three Lannevo libraries as their caller would: every correction rule on a few
// sentences, then the billing clients against the backend that LANNEVO_API_URL names.
using Lannevo.Auth;
using Lannevo.Billing;
using Lannevo.LocalCorrection;
using Lannevo.LocalCorrection.Rules;
using Lannevo.SharedBridge;
using static Lannevo.LocalCorrection.JapanesePartOfSpeech;

// Each sentence below goes through every rule in this order, which is also the order in which
// their issues are printed.
ICorrectionRule[] rules =
{
    new SurfacePatternRule(), new PhraseRewriteRule(), new VerbConjugationRule(), new DoublePoliteRule(),
    new KeigoMisuseRule(), new ParticleMisuseRule(), new LocationParticleRule(), new TokenAwareVocabularyRule(),
    new TransitiveIntransitivePairRule(), new MixedPolitenessRule(), new TextlintGrammarRule(),
};

// The caller's tokenizer hands in the morphemes; here they are written out by hand.
var sentences = new[]
{
    Sentence(("これ", "これ", Noun), ("わ", "わ", Particle), ("駅", "駅", Noun), ("を", "を", Particle), ("行く", "行く", Verb), ("。", "。", Symbol)),
    Sentence(("ちょっと", "ちょっと", Adverb), ("待っ", "待つ", Verb), ("て", "て", Particle), ("ください", "くださる", Verb), ("、", "、", Symbol),
        ("東京", "東京", Noun), ("で", "で", Particle), ("いる", "いる", Verb), ("ので", "ので", Particle),
        ("会議", "会議", Noun), ("を", "を", Particle), ("始まり", "始まる", Verb), ("ます", "ます", AuxiliaryVerb), ("。", "。", Symbol)),
    Sentence(("わかり", "わかる", Verb), ("まし", "ます", AuxiliaryVerb), ("た", "た", AuxiliaryVerb), ("。", "。", Symbol),
        ("ご確認", "確認", Noun), ("させ", "する", Verb), ("て", "て", Particle), ("いただき", "いただく", Verb), ("たい", "たい", AuxiliaryVerb), ("です", "です", AuxiliaryVerb), ("。", "。", Symbol)),
    Sentence(("昨日", "昨日", Noun), ("食べり", "食べる", Verb), ("まし", "ます", AuxiliaryVerb), ("た", "た", AuxiliaryVerb), ("が", "が", Particle), ("、", "、", Symbol),
        ("まだ", "まだ", Adverb), ("見", "見る", Verb), ("て", "て", Particle), ("いる", "いる", Verb), ("。", "。", Symbol)),
    Sentence(("確認", "確認", Noun), ("でき", "できる", Verb), ("ます", "ます", AuxiliaryVerb), ("でしょ", "です", AuxiliaryVerb), ("う", "う", AuxiliaryVerb), ("か", "か", Particle), ("。", "。", Symbol),
        ("これ", "これ", Noun), ("は", "は", Particle), ("見れる", "見れる", Verb), ("\u200b", "\u200b", Symbol), ("。", "。", Symbol)),
};

foreach (var (text, morphemes) in sentences)
{
    Console.WriteLine(text);
    foreach (var rule in rules)
    {
        foreach (var issue in rule.Analyze(text, morphemes, "example"))
        {
            // Ranges print half-open, in UTF-16 units of the text; in the first sentence the token
            // わ sits at [2,3).
            Console.WriteLine($"  {rule.GetType().Name} [{issue.Range.Start},{issue.Range.End}) {issue.Original} → {issue.Suggestion}");
        }
    }
}

// ApiBaseUrl takes the API URL environment variable when it is set and not empty, else the
// compiled production default, as the tests check.
Console.WriteLine($"Backend: {LannevoEndpoints.ApiBaseUrl}");
try
{
    // The first session holds no token, so its fetch goes out without an Authorization header; the
    // second sends the example token as a bearer.
    foreach (var auth in new[] { new AuthSessionManager(), new AuthSessionManager("example-access-token") })
    {
        using var client = new EntitlementsClient(auth);
        var manager = new EntitlementManager(auth, client);
        // Snapshot is dereferenced with !, so the next line relies on the refresh having stored a
        // snapshot.
        await manager.RefreshAsync();
        Console.WriteLine($"  {(auth.IsAuthenticated ? "signed in" : "signed out")}: {manager.Snapshot!.HeaderLabel()}; tone conversion may run: {manager.CanRunToneConversion}");
    }
    // A bridge token needs a signed-in session; a client without a token throws BridgeException
    // with NotSignedIn before sending anything.
    using var billing = new BillingClient(new AuthSessionManager("example-access-token"));
    Console.WriteLine($"  upgrade bridge token: {await billing.GetBridgeTokenAsync(BillingClient.BridgePurpose.Upgrade)}");
}
catch (EntitlementsClient.FetchException e)
{
    // A backend that refuses the connection makes the fetch fail with Transport, and that failure
    // ends up here.
    Console.WriteLine($"  {e.Message} Connectivity.Classify: {Connectivity.Classify(e)}");
}

static (string Text, IReadOnlyList<Morpheme> Morphemes) Sentence(params (string Surface, string Lemma, JapanesePartOfSpeech Pos)[] tokens)
{
    var morphemes = new List<Morpheme>();
    var start = 0;
    foreach (var (surface, lemma, pos) in tokens)
    {
        // Each range starts where the previous token ended and its end is exclusive. For example,
        // ちょっと is [0,4) and 待っ is [4,6); the zero-width space still counts as one unit.
        morphemes.Add(new Morpheme(surface, lemma, pos, new TextRange(start, start + surface.Length)));
        start += surface.Length;
    }
    // Joining the surfaces gives a text whose offsets match those ranges exactly.
    return (string.Concat(tokens.Select(t => t.Surface)), morphemes);
}
