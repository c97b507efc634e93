/*
 * Loads the CNS address book XML that the derived lookup strategies query, reading it from disk
 * again on every call with no caching.
 */
using System;
using System.IO;
using System.Reflection;
using System.Xml.Linq;
using CYRETIX.Common.Logging;
using StringBuilder = System.Text.StringBuilder;

namespace CYRETIX.Sequoia.EdiMessages.CodeLookup.CnsGateway
{
    public abstract class BaseCnsCodeFileStrategy
    { 
        protected static XElement GetCodesDocument()
        {
            // The path comes from the process working directory, not the assembly location;
            // GetFullPath collapses the parent segment, so a working directory of X\bin gives
            // X\Common\CnsAddressBook.xml.
            var path = Path.GetFullPath(Path.Combine(Path.Combine(System.Environment.CurrentDirectory, "..\\Common"), "CnsAddressBook.xml"));
            Logger.Debug(string.Format(@"Looking for the CNS address book in [{0}]", path));

            if (!File.Exists(path))
            {
                throw new InvalidOperationException(string.Format("Unable to locate CnsAddressbook.xml in '{0}'",path)); 
            }
            return XElement.Load(path);
        }

        protected static string GetExecutingDirectory()
        {
            // Returns the directory of the first module of the assembly holding this class, which
            // can differ from the working directory used above.
            var executingPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
            Logger.DebugFormat("executingPath: {0}", executingPath);
            return executingPath;
        }

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof (BaseCnsCodeFileStrategy));

    }
}
