/*
 * Loads SQL query text from a resource embedded in this assembly, named by appending the given
 * file name to the Queries namespace prefix, and logs the name and the text at trace level.
 */
using System.IO;
using System.Reflection;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco
{
    internal class QueryReader
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        internal string GetQuery(string queryFile)
        {
            Logger.Trace(_ => _.Message("Reading query from file:[{0}]", queryFile));

            var assembly = Assembly.GetExecutingAssembly();

            // An unmatched name makes GetManifestResourceStream return null, so the StreamReader
            // constructor throws.
            using (Stream stream = assembly.GetManifestResourceStream("CYRETIX.Sequoia.DataProviders.CustomsWarehousing.PetaPoco.Queries." + queryFile))
            using (StreamReader sr = new StreamReader(stream))
            {
                string query = sr.ReadToEnd();

                Logger.Trace(_ => _.Message("Query has been read:[{0}]", query));
       
                return query;
            }
        }
    }
}
