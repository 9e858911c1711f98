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

/// <summary>
/// The kind of writing surface that owns the focused text field.
/// </summary>
public enum SurfaceTag
{
    EmailClient,
    WordProcessor,
    ChatMessaging,
    NotesPersonal,
    CodeOrTerminal,
    /// <summary>
    /// Unknown is declared last, so its value changes if a member is inserted before it.
    /// </summary>
    Unknown
}
