/*
 * Unit tests that run each Japanese correction rule on a sample sentence and check the issues it
 * returns: range, original text, suggestion, severity, category and sentence id. Surface-only
 * rules get plain text through the string overload of Run. Morpheme-based rules get a hand-built
 * token list from Sentence, whose ranges index into the joined text. The last test writes a JSON
 * rule pack beside the test binaries and checks that it replaces the built-in phrase list. It then
 * breaks the pack to show the built-in list comes back, and deletes it in finally.
 */
using Lannevo.LocalCorrection;
using Lannevo.LocalCorrection.Rules;
using Lannevo.SharedBridge;
using static Lannevo.LocalCorrection.JapanesePartOfSpeech;

// Pack files and LANNEVO_API_URL are shared by the whole process, so no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Lannevo.Tests;

/// <summary>
/// Every test passes "s1" as the sentence id, and the first test checks that it is copied onto the
/// issue.
/// </summary>
public class CorrectionRuleTests
{
    /// <summary>Builds the morphemes a tokenizer would hand in, with ranges laid end to end.</summary>
    private static (string Text, IReadOnlyList<Morpheme> Morphemes) Sentence(params (string Surface, string Lemma, JapanesePartOfSpeech Pos)[] tokens)
    {
        var morphemes = new List<Morpheme>();
        var start = 0;
        foreach (var (surface, lemma, pos) in tokens)
        {
            // Ranges are end-exclusive character offsets: for 駅, を, 行く they are 0–1, 1–2 and 2–4,
            // which is why the を issue below is expected at (1, 2).
            morphemes.Add(new Morpheme(surface, lemma, pos, new TextRange(start, start + surface.Length)));
            start += surface.Length;
        }
        // The text is the surfaces joined with no separator, so every range indexes straight into
        // it; lemma and part of speech never reach the text.
        return (string.Concat(tokens.Select(t => t.Surface)), morphemes);
    }

    /// <summary>
    /// Passing no morphemes leaves the rule only the raw string, so this overload serves rules that
    /// match on surface text.
    /// </summary>
    private static IReadOnlyList<CorrectionIssue> Run(ICorrectionRule rule, string text) => rule.Analyze(text, Array.Empty<Morpheme>(), "s1");

    private static IReadOnlyList<CorrectionIssue> Run(ICorrectionRule rule, (string Text, IReadOnlyList<Morpheme> Morphemes) sentence) =>
        rule.Analyze(sentence.Text, sentence.Morphemes, "s1");

    [Fact]
    public void SurfacePatternRule_FlagsKorewa()
    {
        // Assert.Single also fails if the span is reported twice, so the rule must yield exactly
        // one issue for これわ at offsets 0–3.
        var issue = Assert.Single(Run(new SurfacePatternRule(), "これわペンです"));
        Assert.Equal(new TextRange(0, 3), issue.Range);
        Assert.Equal(("これわ", "これは", IssueSeverity.Critical, IssueCategory.Particle, "s1"), (issue.Original, issue.Suggestion, issue.Severity, issue.Category, issue.SentenceId));
    }

    [Fact]
    public void PhraseRewriteRule_RewritesWholePhrase()
    {
        // The reported original is the whole phrase including ちょっと, and the suggestion replaces
        // all of it.
        var issue = Assert.Single(Run(new PhraseRewriteRule(), "ちょっと待ってください"));
        Assert.Equal(("ちょっと待って", "少々お待ちください", IssueCategory.Vocabulary), (issue.Original, issue.Suggestion, issue.Category));
    }

    [Fact]
    public void VerbConjugationRule_FlagsWrongConjugationWithGeneratedExplanation()
    {
        // 昨日 takes offsets 0–2, so the flagged span 2–8 is all six characters of 食べりました; the
        // English explanation need only contain "incorrect conjugation".
        var issue = Assert.Single(Run(new VerbConjugationRule(), "昨日食べりました"));
        Assert.Equal((new TextRange(2, 8), "食べました", IssueCategory.Conjugation), (issue.Range, issue.Suggestion, issue.Category));
        Assert.Contains("incorrect conjugation", issue.ExplanationEn);
    }

    [Fact]
    public void DoublePoliteRule_FlagsMasuDeshouka_ButNotAllowlistedForm()
    {
        // 確認でき is four characters, so ますでしょうか runs from 4 to 11, and only that tail is replaced,
        // by ますか.
        var issue = Assert.Single(Run(new DoublePoliteRule(), "確認できますでしょうか"));
        Assert.Equal((new TextRange(4, 11), "ますか"), (issue.Range, issue.Suggestion));
        // The same tail after ご確認いただけ yields nothing, as the test name says that form is
        // allowlisted.
        Assert.Empty(Run(new DoublePoliteRule(), "ご確認いただけますでしょうか"));
    }

    [Fact]
    public void KeigoMisuseRule_TakesLongestTailAndOffersBothForms()
    {
        // Of the tails that could follow ご確認, the expected original uses the longest, させていただきたい,
        // and the suggestion joins two alternatives with " / ".
        var issue = Assert.Single(Run(new KeigoMisuseRule(), "資料をご確認させていただきたいです"));
        Assert.Equal("ご確認させていただきたい", issue.Original);
        Assert.Equal("確認させていただきたい / ご確認いただきたい", issue.Suggestion);
        // A particle between the noun and the tail breaks the pattern.
        Assert.Empty(Run(new KeigoMisuseRule(), "ご確認をさせていただく"));
    }

    [Fact]
    public void ParticleMisuseRule_FlagsDestinationWithWo_ButNotPath()
    {
        // Only the particle is flagged, at Critical severity, with に as the fix.
        var issue = Assert.Single(Run(new ParticleMisuseRule(), Sentence(("駅", "駅", Noun), ("を", "を", Particle), ("行く", "行く", Verb))));
        Assert.Equal((new TextRange(1, 2), "を", "に", IssueSeverity.Critical), (issue.Range, issue.Original, issue.Suggestion, issue.Severity));
        // 道 with the same particle and verb is left alone, so the noun decides whether を counts as
        // wrong.
        Assert.Empty(Run(new ParticleMisuseRule(), Sentence(("道", "道", Noun), ("を", "を", Particle), ("行く", "行く", Verb))));
    }

    [Fact]
    public void LocationParticleRule_SwapsDeAndNi()
    {
        var rule = new LocationParticleRule();
        // で before いる after 東京 becomes に, and に before 働く after 会社 becomes で; the one rule swaps
        // in both directions.
        var existence = Assert.Single(Run(rule, Sentence(("東京", "東京", Noun), ("で", "で", Particle), ("いる", "いる", Verb))));
        Assert.Equal(("で", "に"), (existence.Original, existence.Suggestion));
        var action = Assert.Single(Run(rule, Sentence(("会社", "会社", Noun), ("に", "に", Particle), ("働く", "働く", Verb))));
        Assert.Equal(("に", "で"), (action.Original, action.Suggestion));
        // 住む is unguarded, so で before it is flagged after any noun; いる needs a listed place.
        Assert.Single(Run(rule, Sentence(("山", "山", Noun), ("で", "で", Particle), ("住む", "住む", Verb))));
        Assert.Empty(Run(rule, Sentence(("山", "山", Noun), ("で", "で", Particle), ("いる", "いる", Verb))));
    }

    [Fact]
    public void TokenAwareVocabularyRule_FlagsCasualWords_UnlessFollowedByExcludedText()
    {
        var rule = new TokenAwareVocabularyRule();
        // The casual word spans three tokens (わかり 0–3, まし 3–5, た 5–6), so the issue covers 0–6 and
        // its original is the joined surface わかりました.
        var issue = Assert.Single(Run(rule, Sentence(("わかり", "わかる", Verb), ("まし", "ます", AuxiliaryVerb), ("た", "た", AuxiliaryVerb))));
        Assert.Equal((new TextRange(0, 6), "わかりました", "承知しました"), (issue.Range, issue.Original, issue.Suggestion));
        // よろしく followed by a full stop is flagged; followed by お願いします it is not, because that
        // following text is excluded.
        Assert.Single(Run(rule, Sentence(("よろしく", "よろしく", Adverb), ("。", "。", Symbol))));
        Assert.Empty(Run(rule, Sentence(("よろしく", "よろしく", Adverb), ("お願い", "お願い", Noun), ("し", "する", Verb), ("ます", "ます", AuxiliaryVerb))));
    }

    [Fact]
    public void TokenAwareVocabularyRule_HonoursPosWhitelistAndTokenBoundaries()
    {
        var rule = new TokenAwareVocabularyRule();
        // The same surface is flagged as an adverb but not as an interjection, so the part of
        // speech must be one the rule accepts.
        Assert.Single(Run(rule, Sentence(("どうも", "どうも", Adverb))));
        Assert.Empty(Run(rule, Sentence(("どうも", "どうも", Interjection))));
        // どう+もう runs past the pattern's end, so it is not どうも.
        Assert.Empty(Run(rule, Sentence(("どう", "どう", Adverb), ("もう", "もう", Adverb))));
    }

    [Fact]
    public void TransitiveIntransitivePairRule_SuggestsTransitiveStemBeforeMasu()
    {
        // 会議 takes 0–2 and を 2–3, so the stem 始まり sits at 3–6; the suggestion is the transitive
        // stem 始め, which keeps the following ます.
        var issue = Assert.Single(Run(new TransitiveIntransitivePairRule(), Sentence(("会議", "会議", Noun), ("を", "を", Particle), ("始まり", "始まる", Verb), ("ます", "ます", AuxiliaryVerb))));
        Assert.Equal((new TextRange(3, 6), "始まり", "始め"), (issue.Range, issue.Original, issue.Suggestion));
        // The reverse direction swaps the transitive 閉める after が for the intransitive 閉まる, here in
        // dictionary form.
        var reverse = Assert.Single(Run(new TransitiveIntransitivePairRule(), Sentence(("ドア", "ドア", Noun), ("が", "が", Particle), ("閉める", "閉める", Verb))));
        Assert.Equal("閉まる", reverse.Suggestion);
    }

    [Fact]
    public void MixedPolitenessRule_FlagsPlainAspectEndingInPoliteSentence()
    {
        // Offsets run 資料 0–2, を 2–3, 送り 3–5, ます 5–7, が 7–8, 見 8–9, て 9–10, いる 10–12, so the
        // flagged span 9–12 is ている; the earlier ます is what makes the plain ending count as mixed.
        var issue = Assert.Single(Run(new MixedPolitenessRule(), Sentence(("資料", "資料", Noun), ("を", "を", Particle), ("送り", "送る", Verb), ("ます", "ます", AuxiliaryVerb), ("が", "が", Particle), ("見", "見る", Verb), ("て", "て", Particle), ("いる", "いる", Verb), ("。", "。", Symbol))));
        Assert.Equal((new TextRange(9, 12), "ている", "ています"), (issue.Range, issue.Original, issue.Suggestion));
        // A sentence that is plain throughout is left alone.
        Assert.Empty(Run(new MixedPolitenessRule(), Sentence(("見", "見る", Verb), ("て", "て", Particle), ("いる", "いる", Verb))));
    }

    [Fact]
    public void MixedPolitenessRule_FlagsDictionaryFormOnlyAtClauseEnd()
    {
        var rule = new MixedPolitenessRule();
        // After the polite 届きました, the plain 行く is flagged when a full stop follows it; the same
        // words followed by よ give nothing.
        var issue = Assert.Single(Run(rule, Sentence(("届き", "届く", Verb), ("まし", "ます", AuxiliaryVerb), ("た", "た", AuxiliaryVerb), ("。", "。", Symbol), ("明日", "明日", Noun), ("行く", "行く", Verb), ("。", "。", Symbol))));
        Assert.Equal(("行く", "行きます"), (issue.Original, issue.Suggestion));
        Assert.Empty(Run(rule, Sentence(("届き", "届く", Verb), ("まし", "ます", AuxiliaryVerb), ("た", "た", AuxiliaryVerb), ("。", "。", Symbol), ("明日", "明日", Noun), ("行く", "行く", Verb), ("よ", "よ", Particle))));
    }

    [Fact]
    public void TextlintGrammarRule_ReportsPresetMessagesWithMetadata()
    {
        var rule = new TextlintGrammarRule();
        // これは takes 0–3 and 見 sits at 3, so the flagged れ is at 4–5; original and suggestion are
        // both れ, reported as Unnatural under Conjugation.
        var ra = Assert.Single(Run(rule, "これは見れる。"));
        Assert.Equal((new TextRange(4, 5), "れ", "れ", IssueSeverity.Unnatural, IssueCategory.Conjugation), (ra.Range, ra.Original, ra.Suggestion, ra.Severity, ra.Category));
        // The zero-width space is reported as Critical with an empty suggestion, while a sentence
        // without one and an empty string give no issues.
        var zeroWidth = Assert.Single(Run(rule, "今日は\u200b晴れです。"));
        Assert.Equal(("\u200b", "", IssueSeverity.Critical), (zeroWidth.Original, zeroWidth.Suggestion, zeroWidth.Severity));
        Assert.Empty(Run(rule, "今日は晴れです。"));
        Assert.Empty(Run(rule, ""));
    }

    [Fact]
    public void RulePack_ReplacesFallback_AndBrokenPackFallsBack()
    {
        // The pack goes into a RulePacks folder under the test binary folder, named
        // phrase-rewrites.json, which is where the rule is expected to read it.
        var dir = Path.Combine(AppContext.BaseDirectory, "RulePacks");
        var pack = Path.Combine(dir, "phrase-rewrites.json");
        Directory.CreateDirectory(dir);
        try
        {
            // The longer phrase claims its span first, so the nested shorter one is not reported.
            File.WriteAllText(pack, """
                {"phrases": [
                  {"id": "a", "match": "待って", "suggestion": "お待ちください", "severity": "style", "confidence": 0.5, "category": "vocabulary", "explanationEn": "short"},
                  {"id": "b", "match": "ちょっと待って", "suggestion": "少しお待ちを", "severity": "critical", "confidence": 0.6, "category": "grammar", "explanationEn": "long"}
                ]}
                """);
            // ちょっと待って takes 0–7 and the comma sits at 7, so the second 待って begins at 8;
            // Assert.Equal also checks the issues come back in text order.
            var issues = Run(new PhraseRewriteRule(), "ちょっと待って、待って");
            Assert.Equal(new[] { ("少しお待ちを", 0), ("お待ちください", 8) }, issues.Select(i => (i.Suggestion, i.Range.Start)));
            // The pack replaces the built-in phrases rather than adding to them, so a phrase only
            // the built-in list knows is no longer reported.
            Assert.Empty(Run(new PhraseRewriteRule(), "ご対応、ありがとう"));

            // Unparsable JSON makes the rule fall back to its built-in list, which reports
            // ご対応、ありがとう once.
            File.WriteAllText(pack, "{ not json");
            Assert.Single(Run(new PhraseRewriteRule(), "ご対応、ありがとう"));
        }
        finally
        {
            // Deleting the pack in finally keeps the built-in list for every later test, even when
            // an assertion above fails.
            File.Delete(pack);
        }
    }
}
