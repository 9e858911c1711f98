namespace Lannevo.SharedBridge;

/// <summary>
/// Derived context: which app/content type is active.
/// Keys MUST match the backend's wire strings exactly (email_client, word_processor,
/// chat_messaging, notes_personal, code_or_terminal, unknown).
/// </summary>
public enum SurfaceTag
{
    /// <summary>
    /// Member order carries no meaning for the backend; only the strings in ToApiString reach it,
    /// so a new member needs its own arm there.
    /// </summary>
    EmailClient,
    WordProcessor,
    ChatMessaging,
    NotesPersonal,
    CodeOrTerminal,
    Unknown
}

public static class SurfaceTagExtensions
{
    /// <summary>
    /// Any tag without its own arm, including Unknown or an out-of-range cast value, maps to
    /// "unknown".
    /// </summary>
    public static string ToApiString(this SurfaceTag tag) => tag switch
    {
        SurfaceTag.EmailClient => "email_client",
        SurfaceTag.WordProcessor => "word_processor",
        SurfaceTag.ChatMessaging => "chat_messaging",
        SurfaceTag.NotesPersonal => "notes_personal",
        SurfaceTag.CodeOrTerminal => "code_or_terminal",
        _ => "unknown"
    };
}
