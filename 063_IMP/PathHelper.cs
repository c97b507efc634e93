/*
 * Turns a rooted or relative path into a full path. Relative paths are resolved against the
 * current web request, then the hosting application's physical folder, and otherwise the executing
 * assembly's original directory.
 */
using System;
using System.IO;
using System.Web.Hosting;
using System.Web;

namespace CYRETIX.Common
{
    public static class PathHelper
    {
        /// <summary>
        /// This is used to resolve the application path
        /// for windows service and unit tests
        /// </summary>
        public static string ResolvePath(string path)
        {
            if (Path.IsPathRooted(path))
            {
                if (path.StartsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    // A path that starts with a separator but has no drive, such as \data, is
                    // joined to the drive root of the base directory. For a base on C: this gives
                    // C:\data.
                    path = Path.Combine(Directory.GetDirectoryRoot(AppDomain.CurrentDomain.BaseDirectory), path.TrimStart(Path.DirectorySeparatorChar));
                }

                return new DirectoryInfo(path).FullName;
            }

            string effectivePath = null;
            if (HttpContext.Current != null)
            {
                effectivePath = HttpContext.Current.Server.MapPath(path);
            }
            else if (HostingEnvironment.ApplicationPhysicalPath != null)
            {
                effectivePath = Path.Combine(HostingEnvironment.ApplicationPhysicalPath, path);
            }
            // Covers the case where there is neither a request nor a hosting path.
            if (effectivePath == null)
            {
                effectivePath = Path.Combine(AssemblyHelper.GetExecutingAssemblyOriginalDirectoryName(), path);
            }

            return new DirectoryInfo(effectivePath).FullName;
        }
    }
}
