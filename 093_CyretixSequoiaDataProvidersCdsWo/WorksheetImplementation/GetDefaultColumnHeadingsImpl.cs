/*
 * Reads the default worksheet column headings for import or export worksheets and returns them as
 * caption and key-URI pairs. Each call opens its own database from the injected provider, disposes
 * it when done, and filters the DefaultColumnHeading table on an IsImport or IsExport flag chosen
 * from the worksheet type.
 */
using System.Collections.Generic;
using System.Reflection;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts.Enums;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.CdsWorksheet.PetaPoco.WorksheetImplementation
{
    public class GetDefaultColumnHeadingsImpl
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IDatabaseProvider m_DatabaseProvider;

        public GetDefaultColumnHeadingsImpl(IDatabaseProvider databaseProvider)
        {
            m_DatabaseProvider = databaseProvider;
        }
        
        public IList<IWorksheetColumnData> GetWorksheetColumnData(WorksheetType typeOfWorksheetToImport)
        {
            Logger.Debug(x => x.Message(string.Format("Received a request to Get Worksheet Column Data for type {0}", typeOfWorksheetToImport)));

            // The using block disposes the database on every exit, including the early return for
            // a null fetch.
            using (var database = m_DatabaseProvider.GetDatabase())
            {
                var fetchCommand = global::PetaPoco.Sql.Builder.Select("[ColumnCaption], [ColumnKeyUri]")
                   .From("[CdsWorksheet].[DefaultColumnHeading]")
                   .Where(ConstructWereClause(typeOfWorksheetToImport));

                IList<IWorksheetColumnData> fetchResult = new List<IWorksheetColumnData>();

                var fetchedPocos = database.Fetch<CdsDefaultColumnHeadingPoco>(fetchCommand);

                // A null fetch result yields an empty list, so callers never receive null.
                if (fetchedPocos == null)
                    return new List<IWorksheetColumnData>();

                foreach (var cdsDefaultColumnHeadingPoco in fetchedPocos)
                {
                    IWorksheetColumnData data = new WorksheetColumnData
                    {
                        ColumnCaption = cdsDefaultColumnHeadingPoco.ColumnCaption,
                        ColumnKeyUri = cdsDefaultColumnHeadingPoco.ColumnKeyUri
                    };

                    fetchResult.Add(data);
                }

                return fetchResult;
            }
        }

        private string ConstructWereClause(WorksheetType typeOfWorksheetToImport)
        {
            // Only WorksheetType.Import selects IsImport; every other value selects the export
            // headings.
            return typeOfWorksheetToImport == WorksheetType.Import ? "IsImport = 1" : "IsExport = 1";
        }
    }
}
