/*
 * Holds a hotkey's modifier flags, key code and display text, with a preset default.
 */
namespace Lannevo.SharedBridge;

public record HotKeyConfig(
    uint Modifiers,
    uint VirtualKey,
    string Display)
{
    public static HotKeyConfig Default => new(Modifiers: 0x00000002u | 0x00000004u | 0x00004000u, VirtualKey: 0x4A, Display: "Ctrl+Shift+J");
}
