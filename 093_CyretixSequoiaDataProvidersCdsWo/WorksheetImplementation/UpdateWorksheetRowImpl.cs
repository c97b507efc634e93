/*
 * Updates one CDS worksheet row inside a database the caller already holds.
 * WorksheetRowDataToPocoMapper turns the row data into a CdsWorksheetRowPoco, which is then
 * written with PetaPoco's Update. Opening, enlisting and disposing the database are left to the
 * caller.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.CdsWorksheet.PetaPoco.MapperFactory;
using CYRETIX.Sequoia.DataProviders.CdsWorksheet.PetaPoco.Poco;
using PetaPoco;


namespace CYRETIX.Sequoia.DataProviders.CdsWorksheet.PetaPoco.WorksheetImplementation
{
    public class UpdateWorksheetRowImpl
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);


        private readonly IMapperFactory m_MapperFactory;

        public UpdateWorksheetRowImpl(IMapperFactory mapperFactory)
        {

            m_MapperFactory = mapperFactory;
        }

        public void UpdateWorksheetRow(ICdsWorksheetRowData cdsWorksheetRowData, IDatabase database)
        {

            // A fresh mapper is built on each call from the shared factory.
            WorksheetRowDataToPocoMapper mapper = new WorksheetRowDataToPocoMapper(m_MapperFactory);

            CdsWorksheetRowPoco cdsWorksheetRowPoco = mapper.MapRowDataToPoco(cdsWorksheetRowData);

            // This is logged after mapping, so an input whose row ID is Guid.Empty shows the newly
            // generated ID here.
            Logger.Debug(x => x.Message(string.Format("About to update CDS worksheet row with ID[{0}] and workeheet header ID: [{1}]", cdsWorksheetRowPoco.WorksheetRowId, cdsWorksheetRowPoco.WorksheetHeaderId)));

            database.Update(cdsWorksheetRowPoco);

        }


    }
}
