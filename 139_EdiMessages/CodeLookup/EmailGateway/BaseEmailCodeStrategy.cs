/*
 * Loads the EDCS address book XML for the email lookup strategies and retries on failure.
 * GetCodesDocument wraps GetAddressBookXml in a loop of up to ten attempts spaced one second
 * apart, so a load that fails only briefly can still succeed.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using System.Xml.Linq;

namespace CYRETIX.Sequoia.EdiMessages.CodeLookup.EmailGateway
{
    public class EmailCodeStrategyBase
    {
        internal static XElement GetCodesDocument()
        {
            XElement result = null;
            int i = 0;
            // Attempts are counted from 0. A failure at attempts 0 to 8 logs a warning, sleeps one
            // second and retries. A failure at attempt 9 logs the error and rethrows, so the worst
            // case waits about nine seconds before throwing.
            while (i < 10)
            {
                try
                {
                    result = GetAddressBookXml();
                }
                catch (Exception ex)
                {
                    if (i < 9)
                    {
                        Logger.WarnFormat(@"Unable to get access to EDCS address book. Attempt #[{0}]",i);
                        i++;
                        Thread.Sleep(1000);
                        continue;
                    }
                    Logger.Error(x=>x.Message("Failed to get access to EDCS address book.").Exception(ex));
                    throw;
                }
                // This line is reached only after a successful load, so the method returns only a
                // loaded document.
                break;
            }
            return result;
        }

        private static XElement GetAddressBookXml()
        {
            var path = Path.GetFullPath(Path.Combine(Path.Combine(Environment.CurrentDirectory, "..\\Common"), "edcsAddressBook.xml"));
            Logger.Debug(string.Format(@"Looking for the EDCS address book in [{0}]", path));

            var fileSystemWrapper = new FileWrapper(path);
            // The retry loop also catches this missing-file exception, so an absent file is tried
            // ten times before the error surfaces.
            if (!fileSystemWrapper.Exists)
            {
                throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, "Unable to find the edcs addressbook xml file in location {0}", path));
            }

            return XElement.Load(path);
        }

        protected static string GetExecutingDirectory()
        {
            var executingPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
            Logger.DebugFormat("executingPath: {0}", executingPath);
            return executingPath;
        }


        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof (EmailCodeStrategyBase));
    }
}
