using System.IO;

namespace Yaulw.Tools
{
    public static class PathNaming
    {
        /// <summary>
        /// The path with one trailing directory separator
        /// </summary>
        public static string PathEndsWithSlash(string path)
        {
            return path.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
        }
    }
}
