/*
 * Writes an edited worksheet header back to the database as a single PetaPoco update.
 * UpdateWorksheetHeader opens a database from the injected provider, enlists it, and passes both
 * to DoUpdateWorksheetHeader. That method copies the header data field by field into a
 * CdsWorksheetHeaderPoco and updates the matching row. Any exception is logged with the header's
 * ID and then rethrown, so callers still see the failure.
 */
using System;
using CYRETIX.Sequoia.DataProviders.CdsWorksheet.PetaPoco.MapperFactory;
using AutoMapper;
using PetaPoco;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.CdsWorksheet.PetaPoco.Poco;

namespace CYRETIX.Sequoia.DataProviders.CdsWorksheet.PetaPoco.WorksheetImplementation
{
    public class UpdateWorksheetHeaderImpl
    {
        /// <summary>
        /// One logger is shared by all instances. It is obtained for the declaring type via
        /// reflection, so log entries name this class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Source of database connections. Each call to UpdateWorksheetHeader gets its own database
        /// from it.
        /// </summary>
        private readonly IDatabaseProvider m_DatabaseProvider;

        public UpdateWorksheetHeaderImpl( IDatabaseProvider databaseProvider)
        {
            m_DatabaseProvider = databaseProvider;
        }

      
        public void UpdateWorksheetHeader(ICdsWorksheetHeaderData worksheetHeaderData)
        {
            try
            {
                // The database and its enlistment are both disposed when the block ends, whether
                // the update succeeds or throws, so no connection outlives the call.
                using (IDatabase database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    DoUpdateWorksheetHeader(worksheetHeaderData, database);
                }
            }
            catch (Exception ex)
            {
                // The message carries only the worksheet header ID. The exception object is
                // attached alongside it for the full detail.
                Logger.Error(x => x.Message(string.Format("Unexpected error occurred in UpdateWorksheetHeader with worksheet ID {0}", worksheetHeaderData.WorksheetHeaderId)).Exception(ex));
                // A bare throw keeps the original stack trace for the caller.
                throw;
            }
        }

        private void DoUpdateWorksheetHeader(ICdsWorksheetHeaderData worksheetHeaderData, IDatabase database)
        {

            Logger.Debug(x => x.Message(string.Format("About to update worksheet header for workeheet header ID: [{0}]", worksheetHeaderData.WorksheetHeaderId)));
            // Nothing is filled in or adjusted here. Audit fields such as ModifiedOn and
            // ModifiedBy are written exactly as the caller supplied them.
            CdsWorksheetHeaderPoco worksheetHeaderPoco = MapWorksheetHeaderPoco(worksheetHeaderData);
            database.Update(worksheetHeaderPoco);
        }

        /// <summary>
        /// Copies each listed property one to one with no conversion or defaults, so a null or
        /// default value in the input is written as that value.
        /// </summary>
        private CdsWorksheetHeaderPoco MapWorksheetHeaderPoco(ICdsWorksheetHeaderData worksheetHeaderData)
        {
            return new CdsWorksheetHeaderPoco()
            {
                CreatedBy = worksheetHeaderData.CreatedBy,
                CreatedOn = worksheetHeaderData.CreatedOn,
                CustomerId = worksheetHeaderData.CustomerId,
                DeliveryTerms = worksheetHeaderData.DeliveryTerms,
                DeliveryTermsLocode = worksheetHeaderData.DeliveryTermsLocode,
                DeliveryTermsLocation = worksheetHeaderData.DeliveryTermsLocation,
                Finalised = worksheetHeaderData.Finalised,
                IgnoreProductCatalogue = worksheetHeaderData.IgnoreProductCatalogue,
                InvoiceNumber = worksheetHeaderData.InvoiceNumber,
                IsDeleted = worksheetHeaderData.IsDeleted,
                ModifiedBy = worksheetHeaderData.ModifiedBy,
                ModifiedOn = worksheetHeaderData.ModifiedOn,
                NetMass = worksheetHeaderData.NetMass,
                PurchaseOrderNumber = worksheetHeaderData.PurchaseOrderNumber,
                ShipmentDate = worksheetHeaderData.ShipmentDate,
                ShipmentHouse = worksheetHeaderData.ShipmentHouse,
                ShipmentMaster = worksheetHeaderData.ShipmentMaster,
                SupplierId = worksheetHeaderData.SupplierId,
                TransportIdentity = worksheetHeaderData.TransportIdentity,
                Warehouse = worksheetHeaderData.Warehouse,
                WarehouseSiteShortCode = worksheetHeaderData.WarehouseSiteShortCode,
                WorksheetStatus = worksheetHeaderData.WorksheetStatus,
                ApportionNetMassByValue = worksheetHeaderData.ApportionNetMassByValue,
                WorksheetType = worksheetHeaderData.WorksheetType,
                WorksheetReference = worksheetHeaderData.WorksheetReference,
                WorksheetHeaderId = worksheetHeaderData.WorksheetHeaderId,
                IsUsed = worksheetHeaderData.IsUsed,
                GrossMass = worksheetHeaderData.GrossMass,
                ApportionGrossMassByValue = worksheetHeaderData.ApportionGrossMassByValue

            };
        }
    }
}
