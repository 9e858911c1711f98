/*
 * Reports Japanese grammar and style problems found by textlint as rule issues. The constructor
 * indexes the "textlint-allowlist" pack's rule metadata by id, with FallbackPack as the default.
 * Analyze pipes the sentence into a node process running textlint and parses its JSON report. Each
 * message whose rule id is indexed becomes an issue with that rule's severity, category and
 * confidence. TextlintBin locates the textlint script again on every call.
 */
using System.Diagnostics;
using System.Text;
using System.Text.Json;
using Lannevo.SharedBridge;

namespace Lannevo.LocalCorrection.Rules;

public sealed class TextlintGrammarRule : ICorrectionRule
{
    private static readonly TextlintRuleMetadata[] OptionalRuleFallback =
    {
        new("japanese/no-dropping-the-ra", "unnatural", "conjugation", 0.82),
        new("japanese/no-double-negative-ja", "unnatural", "conjugation", 0.82),
        new("japanese/no-doubled-conjunctive-particle-ga", "style", "particle", 0.82),
        new("japanese/no-invalid-control-character", "critical", "grammar", 0.82),
        new("japanese/no-zero-width-spaces", "critical", "grammar", 0.82),
        new("japanese/no-nfd", "style", "grammar", 0.82),
        new("japanese/no-kangxi-radicals", "style", "grammar", 0.82),
    };

    private static readonly TextlintRulePack FallbackPack = new(
        OptionalRuleFallback,
        new[] { "japanese/no-doubled-joshi", "japanese/no-mix-dearu-desumasu" });

    private readonly Dictionary<string, TextlintRuleMetadata> _metadataById;

    public TextlintGrammarRule()
    {
        var rulePack = RulePackLoader.Load("textlint-allowlist", FallbackPack);
        // ToDictionary throws on a duplicate id, so each rule id may appear only once in the pack;
        // only Rules is read here.
        _metadataById = rulePack.Rules.ToDictionary(r => r.Id, r => r);
    }

    /// <summary>
    /// Runs textlint with the Japanese preset on the text and keeps only the messages whose rule id
    /// has metadata. Where textlint offers a fix its text is the suggestion, else the original.
    /// </summary>
    public IReadOnlyList<CorrectionIssue> Analyze(string text, IReadOnlyList<Morpheme> morphemes, string sentenceId)
    {
        // An empty sentence returns before any process is started.
        if (text.Length == 0) return Array.Empty<CorrectionIssue>();
        // Standard input is written as UTF-8 without a byte order mark, so no extra character
        // precedes the text and shifts textlint's offsets.
        using var node = Process.Start(new ProcessStartInfo("node")
        {
            ArgumentList = { TextlintBin(), "--preset", "preset-japanese", "--format", "json", "--stdin", "--stdin-filename", "sentence.txt" },
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            StandardInputEncoding = new UTF8Encoding(false),
            StandardOutputEncoding = Encoding.UTF8,
        })!;
        node.StandardInput.Write(text);
        // Closing stdin signals end of input; without it, textlint reading --stdin would keep
        // waiting.
        node.StandardInput.Close();
        // Output is read to the end before WaitForExit, so a full output pipe cannot block the
        // child while this thread waits on it.
        var output = node.StandardOutput.ReadToEnd();
        node.WaitForExit();

        var issues = new List<CorrectionIssue>();
        foreach (var file in JsonDocument.Parse(output).RootElement.EnumerateArray())
        {
            foreach (var message in file.GetProperty("messages").EnumerateArray())
            {
                // Messages from rules without metadata are dropped, including any with a null
                // ruleId, which is looked up as the empty string.
                if (!_metadataById.TryGetValue(message.GetProperty("ruleId").GetString() ?? "", out var metadata)) continue;
                var range = message.GetProperty("range");
                // The range holds start and end offsets into the text and is used directly as a
                // half-open slice; offsets outside the text make the slice throw.
                var start = range[0].GetInt32();
                var end = range[1].GetInt32();
                var original = text[start..end];
                issues.Add(new CorrectionIssue(
                    Guid.NewGuid().ToString(),
                    sentenceId,
                    new TextRange(start, end),
                    SeverityHelper.Parse(metadata.Severity),
                    SeverityHelper.ParseCategory(metadata.Category),
                    original,
                    message.TryGetProperty("fix", out var fix) ? fix.GetProperty("text").GetString() ?? "" : original,
                    message.GetProperty("message").GetString() ?? "",
                    metadata.Confidence,
                    IssueSource.Rule));
            }
        }

        return issues;
    }

    /// <summary>
    /// Finds textlint's bin the way node resolves a package: node_modules/textlint in the
    /// assembly's folder or the nearest folder above it.
    /// </summary>
    private static string TextlintBin()
    {
        for (var dir = new DirectoryInfo(AppContext.BaseDirectory); dir is not null; dir = dir.Parent)
        {
            var bin = Path.Combine(dir.FullName, "node_modules", "textlint", "bin", "textlint.js");
            if (File.Exists(bin)) return bin;
        }
        // Reached only when no folder from the base directory up to the root holds the script;
        // Analyze lets this exception propagate.
        throw new FileNotFoundException("textlint is not installed: run npm ci at the repository root.");
    }
}
