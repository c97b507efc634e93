/*
 * Asks the Windows global assembly cache, through the fusion.dll API, whether a named assembly is
 * installed, and turns the outcome into a result object. FindAssembly calls QueryAssemblyInfo,
 * which creates the cache interface, queries it with a preallocated path buffer, and turns any
 * failing HRESULT into a managed exception. FindAssembly then maps the returned path, a
 * FileNotFoundException or any other exception onto IsInCache, IsErrored and ErrorMessage.
 */
namespace CYRETIX.Sequoia.Diagnostics.DiagnosticTests
{
    using System;
    using System.IO;
    using System.Runtime.InteropServices;

    public class CheckForAssemblyInGlobalAssemblyCache
    {
        /// <summary>
        /// Only an unexpected exception sets IsErrored; an empty path or a file-not-found error is
        /// reported as not in cache without it.
        /// </summary>
        public static AssemblyCacheSearchResult FindAssembly(string name)
        {
            try
            {
                // The outcome here depends only on whether the returned path string is null or
                // empty.
                return string.IsNullOrEmpty(QueryAssemblyInfo(name))
                           ? new AssemblyCacheSearchResult
                                 {
                                     ErrorMessage = "No assembly detail returned",
                                     IsInCache = false
                                 }
                           : new AssemblyCacheSearchResult
                                 {
                                     IsInCache = true
                                 };

            }
            catch (FileNotFoundException)
            {
                // A FileNotFoundException raised from the HRESULT is treated as the assembly being
                // absent rather than as an error.
                return new AssemblyCacheSearchResult
                {
                    ErrorMessage = "File not found in cache",
                    IsInCache = false
                };
            }
            catch (Exception ex)
            {
                return new AssemblyCacheSearchResult
                {
                    ErrorMessage = ex.Message,
                    IsErrored = true,
                    IsInCache = false
                };
            }

        }

        private static string QueryAssemblyInfo(string assemblyName)
        {
            // cchBuf gives the buffer size in characters, and the path string is pre-sized to
            // match so the cache has room to write the assembly path.
            ASSEMBLY_INFO assemblyInfo = new ASSEMBLY_INFO();
            assemblyInfo.cchBuf = 512;
            assemblyInfo.currentAssemblyPath = new string('\0', (int)assemblyInfo.cchBuf);

            IAssemblyCache assemblyCache = null;
            // The HRESULT comes back typed as IntPtr; zero means success, and only then is the
            // cache object used.
            IntPtr functionResult = GacApi.CreateAssemblyCache(out assemblyCache, 0);
            if (functionResult == IntPtr.Zero)
            {
                // The first argument is a query flag passed as 1; a non-zero HRESULT is rethrown
                // as a managed exception.
                functionResult = (IntPtr)assemblyCache.QueryAssemblyInfo(1, assemblyName, ref assemblyInfo);
                if (functionResult != IntPtr.Zero)
                {
                    Marshal.ThrowExceptionForHR(functionResult.ToInt32());
                }
            }
            else
            {
                Marshal.ThrowExceptionForHR(functionResult.ToInt32());
            }

            return assemblyInfo.currentAssemblyPath;
        }
    }

    /// <summary>
    /// Result holder: IsInCache marks a found assembly, IsErrored marks an unexpected failure, and
    /// ErrorMessage explains a negative result.
    /// </summary>
    public class AssemblyCacheSearchResult
    {
        public string ErrorMessage { get; set; }
        public bool IsErrored { get; set; }
        public bool IsInCache { get; set; }
    }

    /// <summary>
    /// Declares the fusion.dll entry point that hands back the cache interface used by
    /// QueryAssemblyInfo.
    /// </summary>
    internal class GacApi
    {
        /// <remarks>
        /// When you get an error from pinvoke that should be succeeding, its worth retyping it as IntPtr.
        /// Assuming thats what your expecting as a return
        /// </remarks>
        [DllImport("fusion.dll")]
        internal static extern IntPtr CreateAssemblyCache(out IAssemblyCache ppCyretixCache, int reserved);
    }
}
