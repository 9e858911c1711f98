namespace Lannevo.LocalCorrection.Rules;

/// <summary>
/// Tells nouns one moves along (Path) from places one goes to (Destination). The surface or the
/// lemma may match; any other noun is Unknown.
/// </summary>
internal sealed class NounSemanticClassifier
{
    private static readonly HashSet<string> PathNouns = new(StringComparer.Ordinal)
    {
        "道", "道路", "通り", "廊下", "橋", "坂", "坂道", "階段", "川", "歩道", "線路", "トンネル", "横断歩道",
    };

    private static readonly HashSet<string> DestinationNouns = new(StringComparer.Ordinal)
    {
        "駅", "学校", "大学", "会社", "家", "病院", "空港", "店", "銀行", "図書館", "会場", "オフィス",
        "東京", "大阪", "京都", "日本",
    };

    public NounSemanticClass SemanticClass(Morpheme noun)
    {
        if (PathNouns.Contains(noun.Surface) || PathNouns.Contains(noun.Lemma)) return NounSemanticClass.Path;
        if (DestinationNouns.Contains(noun.Surface) || DestinationNouns.Contains(noun.Lemma)) return NounSemanticClass.Destination;
        return NounSemanticClass.Unknown;
    }
}
