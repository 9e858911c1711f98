/*
 * Flags misuse of the location particles に and で by pairing each particle with the nearest noun
 * before it and the first verb or noun within five morphemes after it. The constructor builds four
 * ordinal string sets from the "location-verb-classes" pack, passing FallbackPack to
 * RulePackLoader.Load, and Analyze checks each particle against those sets. で before an existence
 * verb gets に suggested, and に between a location noun and an action verb gets で suggested. Each
 * hit becomes a Critical particle issue covering only the particle.
 */
using Lannevo.SharedBridge;

namespace Lannevo.LocalCorrection.Rules;

public sealed class LocationParticleRule : ICorrectionRule
{
    private static readonly LocationParticleRulePack FallbackPack = new(
        new[]
        {
            "東京", "大阪", "京都", "日本", "会社", "学校", "大学",
            "オフィス", "家", "店", "会場", "駅", "空港", "病院", "部屋", "教室",
        },
        new[]
        {
            "いる", "ある", "住む", "滞在",
        },
        new[] { "住む" },
        new[]
        {
            "働く", "勉強", "作業", "会議", "食べる", "飲む", "読む", "書く",
        });

    private readonly HashSet<string> _locationNouns;
    private readonly HashSet<string> _existenceVerbs;
    /// <summary>
    /// Existence verbs that trigger the で→に suggestion even when the preceding noun is not a known
    /// location; a null list in the pack leaves this set empty.
    /// </summary>
    private readonly HashSet<string> _unguardedExistenceVerbs;
    private readonly HashSet<string> _actionVerbs;

    public LocationParticleRule()
    {
        var pack = RulePackLoader.Load("location-verb-classes", FallbackPack);
        // Ordinal comparison means words match only by exact characters, with no normalization of
        // width or script.
        _locationNouns = new HashSet<string>(pack.LocationNouns, StringComparer.Ordinal);
        _existenceVerbs = new HashSet<string>(pack.ExistenceVerbs, StringComparer.Ordinal);
        _unguardedExistenceVerbs = new HashSet<string>(
            pack.UnguardedExistenceVerbs ?? Array.Empty<string>(),
            StringComparer.Ordinal);
        _actionVerbs = new HashSet<string>(pack.ActionVerbs, StringComparer.Ordinal);
    }

    public IReadOnlyList<CorrectionIssue> Analyze(string text, IReadOnlyList<Morpheme> morphemes, string sentenceId)
    {
        // A shorter input cannot hold a noun, a particle and a predicate, so it yields no issues.
        if (morphemes.Count < 3)
        {
            return Array.Empty<CorrectionIssue>();
        }

        var issues = new List<CorrectionIssue>();

        for (var i = 0; i < morphemes.Count; i++)
        {
            var morpheme = morphemes[i];
            if (morpheme.PartOfSpeech != JapanesePartOfSpeech.Particle)
            {
                continue;
            }
            if (morpheme.Surface != "に" && morpheme.Surface != "で")
            {
                continue;
            }

            // Searches backward with no distance limit, so the noun may sit several morphemes
            // before the particle; with no noun at all, the particle is skipped.
            var noun = PreviousNoun(i, morphemes);
            if (noun is null)
            {
                continue;
            }
            var nextPredicate = NextPredicate(i, morphemes);
            if (nextPredicate is null)
            {
                continue;
            }

            // Example: for 東京で住む, the particle is で, the previous noun 東京 is a location and 住む is
            // an existence verb, so に is suggested. For an unlisted noun, this branch fires only
            // if the verb is in the unguarded set.
            if (morpheme.Surface == "で" &&
                _existenceVerbs.Contains(nextPredicate.Lemma) &&
                (IsLocation(noun) || _unguardedExistenceVerbs.Contains(nextPredicate.Lemma)))
            {
                issues.Add(MakeIssue(sentenceId, morpheme, "に",
                    $"Use \"に\" for existence or state verbs such as \"{nextPredicate.Lemma}\"."));
                continue;
            }

            if (morpheme.Surface == "に" &&
                IsLocation(noun) &&
                _actionVerbs.Contains(nextPredicate.Lemma))
            {
                issues.Add(MakeIssue(sentenceId, morpheme, "で",
                    $"Use \"で\" for the location where an action such as \"{nextPredicate.Lemma}\" happens."));
            }
        }

        return issues;
    }

    private bool IsLocation(Morpheme morpheme)
    {
        // Matching on either surface or lemma lets a noun count when only one of the two is
        // listed.
        return _locationNouns.Contains(morpheme.Surface) || _locationNouns.Contains(morpheme.Lemma);
    }

    private static Morpheme? PreviousNoun(int index, IReadOnlyList<Morpheme> morphemes)
    {
        for (var i = index - 1; i >= 0; i--)
        {
            if (morphemes[i].PartOfSpeech == JapanesePartOfSpeech.Noun)
            {
                return morphemes[i];
            }
        }
        return null;
    }

    private static Morpheme? NextPredicate(int index, IReadOnlyList<Morpheme> morphemes)
    {
        // Look at most five morphemes past the particle for the predicate.
        var limit = Math.Min(index + 6, morphemes.Count);
        for (var i = index + 1; i < limit; i++)
        {
            var pos = morphemes[i].PartOfSpeech;
            // A noun also ends the search, so verbal nouns such as 勉強 or 会議 can match the action
            // list by lemma. Any unrelated noun right after the particle hides a verb further on.
            if (pos == JapanesePartOfSpeech.Verb || pos == JapanesePartOfSpeech.Noun)
            {
                return morphemes[i];
            }
        }
        return null;
    }

    private static CorrectionIssue MakeIssue(string sentenceId, Morpheme particle, string suggestion, string explanation)
    {
        // A new GUID per issue means ids differ between runs on the same text; confidence is fixed
        // at 0.84.
        return new CorrectionIssue(
            Guid.NewGuid().ToString(),
            sentenceId,
            particle.Range,
            IssueSeverity.Critical,
            IssueCategory.Particle,
            particle.Surface,
            suggestion,
            explanation,
            0.84,
            IssueSource.Rule);
    }
}
