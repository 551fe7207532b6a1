/*
 * Emoji folders under the program's folder, each ending in a separator: EmojiDirectory holds the
 * emoji sources (<name>.lang), CachedEmojiDirectory the copies put on the clipboard (<code>.png).
 */
using System;
using System.IO;

namespace AppEnvironment
{
    class AppPaths
    {
        public static readonly string EmojiDirectory =
            Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "plugins", "clipboard-emoji", "emoji") + Path.DirectorySeparatorChar;
        public static readonly string CachedEmojiDirectory =
            Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "plugins", "clipboard-emoji", "cached_emoji") + Path.DirectorySeparatorChar;
    }
}
