namespace CYRETIX.Sequoia.DataProviders.Crm.PetaPoco
{
    using System.IO;
    using System.Reflection;

    using CYRETIX.Common.Logging;

    /// <summary>
    /// This class is used for reading queries from sql files embedded as resources in this assembly.
    /// The query file name is used to locate the resource in the Queries folder.
    /// </summary>
    internal class QueryReader
    {
        #region Static Fields

        /// <summary>
        /// Logging service.
        /// </summary>
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region Methods

        /// <summary>
        /// Retrieves the sql statements from file.
        /// </summary>
        /// <param name="queryFile">
        /// Query file name
        /// </param>
        /// <returns>
        /// sql statement as string
        /// </returns>
        internal string GetQuery(string queryFile)
        {
            Logger.Trace(log => log.Message("Reading query from file:[{0}]", queryFile));
            using (var stream =
                Assembly.GetExecutingAssembly()
                    .GetManifestResourceStream(
                        string.Format("CYRETIX.Sequoia.DataProviders.Crm.PetaPoco.Queries.{0}", queryFile)))
            {
                using (var reader = new StreamReader(stream))
                {
                    var query = reader.ReadToEnd();
                    Logger.Trace(log => log.Message("Query has been read:[{0}]", query));
                    return query;
                }
            }
        }

        #endregion
    }
}
