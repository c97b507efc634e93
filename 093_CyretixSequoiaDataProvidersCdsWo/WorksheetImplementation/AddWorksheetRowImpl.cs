/*
 * Maps one worksheet row's contract data to its PetaPoco record and inserts it through a database
 * supplied by the caller, logging the row and header IDs first. The class keeps only the mapper
 * factory, while the connection and any transaction stay with the caller.
 */
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.CdsWorksheet.PetaPoco.MapperFactory;
using CYRETIX.Sequoia.DataProviders.CdsWorksheet.PetaPoco.Poco;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CdsWorksheet.PetaPoco.WorksheetImplementation
{
    public class AddWorksheetRowImpl
    {
        private readonly IMapperFactory m_MapperFactory;

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public AddWorksheetRowImpl(IMapperFactory mapperFactory)
        {
            m_MapperFactory = mapperFactory;
        }

        public void AddWorksheetRow(ICdsWorksheetRowData cdsWorksheetRowData, IDatabase database)
        {
            // A fresh mapper is built on every call from the injected factory.
            WorksheetRowDataToPocoMapper mapper = new WorksheetRowDataToPocoMapper(m_MapperFactory);

            CdsWorksheetRowPoco cdsWorksheetRowPoco = mapper.MapRowDataToPoco(cdsWorksheetRowData);

            Logger.Debug(
                x =>
                x.Message(
                    string.Format(
                        "About to insert CDS worksheet row with ID[{0}] for workeheet header ID: [{1}]",
                        cdsWorksheetRowPoco.WorksheetRowId,
                        cdsWorksheetRowPoco.WorksheetHeaderId)));

            // The insert runs on the caller's database object, so it takes part in whatever
            // transaction that object has open.
            database.Insert(cdsWorksheetRowPoco);
        }
    }
}
