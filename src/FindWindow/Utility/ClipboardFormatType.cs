/*
 * Clipboard content kinds, numbered from 1, so zero matches no member.
 */
namespace FindWindow.Utility
{
    public enum ClipboardFormatType
    {
        text = 1,
        image = 2,
        emoji = 3,
    }
}
