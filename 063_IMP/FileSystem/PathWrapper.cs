/*
 * Static pass-through to System.IO.Path for temp locations, random names, and parsing and
 * combining paths. It holds no state, and each method returns whatever the matching Path method
 * returns, including its exceptions.
 */
using System.IO;

namespace CYRETIX.Common.FileSystem
{
    public static class PathWrapper
    {
        public static string GetTempPath()
        {
            return Path.GetTempPath();
        }

        public static string GetRandomFileName()
        {
            // Returns a random name only and creates no file, unlike Path.GetTempFileName.
            return Path.GetRandomFileName();
        }

        public static string ChangeExtension(string fileName, string extension)
        {
            return Path.ChangeExtension(fileName, extension);
        }

        public static string GetFileNameWithoutExtension(string fileName)
        {
            return Path.GetFileNameWithoutExtension(fileName);
        }

        public static string GetDirectoryName(string fileName)
        {
            return Path.GetDirectoryName(fileName);
        }

        public static string GetFileName(string fileName)
        {
            return Path.GetFileName(fileName);
        }

        public static string Combine(string path1, string path2)
        {
            // If path2 is rooted, Path.Combine returns path2 alone and path1 is dropped.
            return Path.Combine(path1, path2);
        }

        public static string GetFullPath(string path)
        {
            // Relative paths resolve against the process's current directory.
            return Path.GetFullPath(path);
        }

        public static string GetExtension(string path)
        {
            return Path.GetExtension(path);
        }

        public static string GetPathRoot(string fullPath)
        {
            return Path.GetPathRoot(fullPath);
        }
    }
}
