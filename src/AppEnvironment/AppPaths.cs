/*
 * Emoji folders under the program's folder, each ending in a separator: ExeDirPath7 holds the
 * emoji sources (<name>.lang), ExeDirPath8 the copies put on the clipboard (<code>.png).
 */
using System;
using System.IO;

namespace AppEnvironment
{
    class AppPaths
    {
        public static readonly string ExeDirPath7 =
            Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "plugins", "clipboard-emoji", "emoji") + Path.DirectorySeparatorChar;
        public static readonly string ExeDirPath8 =
            Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "plugins", "clipboard-emoji", "cached_emoji") + Path.DirectorySeparatorChar;
    }
}
