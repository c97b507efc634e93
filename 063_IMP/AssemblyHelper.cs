using System;
using System.IO;
using System.Reflection;

namespace CYRETIX.Common
{
    /// <summary>
    /// Finds the folder that the CYRETIX assemblies were loaded from (their original place, also when shadow-copied).
    /// </summary>
    public class AssemblyHelper
    {
        public static string GetExecutingAssemblyOriginalDirectoryName()
        {
            return Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath);
        }

        public string GetExecutingAssemblyPath()
        {
            return GetExecutingAssemblyOriginalDirectoryName();
        }
    }
}
