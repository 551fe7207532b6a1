/*
 * File copy that creates the target's folder when it is missing.
 */
using System.IO;

namespace FileTools
{
    class FileUtils
    {
        public static void CopyFile(string source, string target, bool overwrite)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            File.Copy(source, target, overwrite);
        }
    }
}
