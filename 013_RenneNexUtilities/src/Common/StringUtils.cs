using System.IO;
using System.Linq;

namespace RenneNex.Utilities
{
    public static class StringUtils
    {
        private static readonly char[] InvalidFileNameChars =
            Path.GetInvalidFileNameChars().Concat("<>:\"|?*").Where(c => c != '\\' && c != '/').ToArray();

        /// <summary>
        /// Replaces characters that a file name cannot hold with '_'. Folder separators stay, so a
        /// name may still carry subfolders.
        /// </summary>
        public static string PrepareFileName(string fileName)
        {
            if (string.IsNullOrEmpty(fileName)) return fileName;
            return new string(fileName.Select(c => InvalidFileNameChars.Contains(c) ? '_' : c).ToArray());
        }
    }
}
