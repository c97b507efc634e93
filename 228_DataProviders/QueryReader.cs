/*
 * Loads query text from a resource embedded in the executing assembly and returns it whole. The
 * resource name is a fixed namespace prefix plus the given file name.
 */
using System.IO;
using System.Reflection;
using CYRETIX.Common.Logging;


namespace CYRETIX.Sequoia.DataProviders.UserInformation.PetaPoco
{
    internal class QueryReader
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        internal string GetQuery(string queryFile)
        {
            Logger.Trace(_ => _.Message(@"Reading query from file:[{0}]", queryFile));
            // A missing resource gives a null stream, so the StreamReader constructor throws
            // ArgumentNullException.
            using(var resourceStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(@"CYRETIX.Sequoia.DataProviders.UserInformation.PetaPoco.Queries." + queryFile))
            {
                using(var streamReader = new StreamReader(resourceStream))
                {
                    var query = streamReader.ReadToEnd();
                    Logger.Trace(_ => _.Message(@"Query has been read:[{0}]", query));

                    return query;
                }
            }
        }
    }
}
