namespace Lannevo.SharedBridge;

/// <summary>
/// How the rule engine decides a pattern match constitutes a finding.
/// </summary>
public enum Boundary
{
    Punctuation,
    Newline,
    SentenceFinalPattern
}
