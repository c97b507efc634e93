/*
 * Reads the file version stored in the executing assembly's file and caches it per instance. The
 * cache is filled on first access under a lock that every instance shares.
 */
using System.Diagnostics;
using System.Reflection;

namespace CYRETIX.Common.AssemblyInformation
{
    public class VersionReader : IVersionReader
    {
        private static readonly object SyncRoot = new object();
        private string m_ExecutingAssemblyVersionNumber;

        public string ExecutingAssemblyVersionNumber
        {
            get
            {
                // A null or empty FileVersion is never kept, so a file without one is read again
                // on every access.
                if (string.IsNullOrEmpty(m_ExecutingAssemblyVersionNumber))
                {
                    lock (SyncRoot)
                    {
                        if (string.IsNullOrEmpty(m_ExecutingAssemblyVersionNumber))
                        {
                            m_ExecutingAssemblyVersionNumber = GetExecutingAssemblyVersionNumber();
                        }
                    }
                }
                return m_ExecutingAssemblyVersionNumber;
            }
        }

        private string GetExecutingAssemblyVersionNumber()
        {
            // GetExecutingAssembly returns the assembly that holds this code, so the version comes
            // from the assembly containing VersionReader, not necessarily from the calling
            // program.
            return FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location).FileVersion;
        }
    }
}
