/*
 * Builds the image cache folder path under the running program's folder, ending in a backslash,
 * and fixes the image name marker text.
 */
using System.IO;
using System.Diagnostics;

namespace Config
{
    internal class ProgramPaths
    {

        static ProgramPaths()
        {
            CachedImageDirectory =
                 Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName) +
                 "\\plugins\\clipboard-emoji\\cached_img\\";
            FormatTemplate = "image";
        }

        public static readonly string CachedImageDirectory;
        public static readonly string FormatTemplate;

    }
}
