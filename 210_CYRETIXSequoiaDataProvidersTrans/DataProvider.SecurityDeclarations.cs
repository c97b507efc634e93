/*
 * Persists freight status updates, consignment security declarations, air waybill status changes
 * and ocean documents for the transportation data provider. Methods that use the database directly
 * open a database from m_DatabaseProvider, enlist it, and run a single insert, update, delete or
 * lookup before both usings dispose. The security declaration calls and the freight status read go
 * to helper classes that are built fresh on each call with the same provider. Every method with
 * its own try block logs the failure and rethrows the original exception, so callers still see the
 * fault.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.Transportation.PetaPoco.Domain;
using Omu.ValueInjecter;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Transportation.PetaPoco
{
    public partial class DataProvider : ITransportationDataProvider
    {
        public void SaveFreightStatusUpdate(IFreightStatusUpdateData freightStatusUpdateData)
        {
            try
            {
                // The AirWaybill is logged as prefix and master joined by a hyphen, e.g. prefix
                // 125 and master 12345675 log as [125-12345675].
                Logger.Debug(x => x.Message("Request received to save FreightStatusUpdate for AirWaybill: [{0}]", string.Format("{0}-{1}", freightStatusUpdateData.AirWaybillPrefix, freightStatusUpdateData.AirWaybillMaster)));

                using (var dbContext = m_DatabaseProvider.GetDatabase())
                using (dbContext.Enlist())
                {
                    // An empty Guid means the caller supplied no id, so a new comb id is generated
                    // and written back onto the caller's own object, letting the caller read the
                    // stored key after the call.
                    if (freightStatusUpdateData.FreightStatusUpdateId == default (Guid))
                    {
                        freightStatusUpdateData.FreightStatusUpdateId = GuidComb.NewComb();
                    }

                    // InjectFrom copies properties with matching names and types from the data
                    // object onto the poco, so the id set just above is carried into the insert.
                    var poco = new FreightStatusUpdatePoco();

                    //inject the values and map
                    poco.InjectFrom(freightStatusUpdateData);

                    Logger.Debug(x => x.Message("Inserting new entry to [Transportation].[FreightStatusUpdate] with ID [{0}]", poco.FreightStatusUpdateId));
                    dbContext.Insert(poco);
                }
            }
            catch(Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured whilst trying to SaveFreightStatusUpdate").Exception(ex));
                // A bare throw rethrows the same exception with its stack trace after logging.
                throw;
            }
        }

        /// <summary>
        /// The consignment security declaration methods add no logging or try block, so exceptions
        /// from ConsignmentSecurityDeclarationImpl reach the caller unlogged at this level.
        /// </summary>
        public void CreateConsignmentSecurityDeclaration(IConsignmentSecurityDeclarationData consignmentSecurityDeclaration)
        {
            var consignmentSecurityDeclarationImpl = new ConsignmentSecurityDeclarationImpl(m_DatabaseProvider);
            consignmentSecurityDeclarationImpl.CreateCsdRecord(consignmentSecurityDeclaration);
        }

        public void UpdateConsignmentSecurityDeclaration(IConsignmentSecurityDeclarationData consignmentSecurityDeclaration)
        {
            var consignmentSecurityDeclarationImpl = new ConsignmentSecurityDeclarationImpl(m_DatabaseProvider);
            consignmentSecurityDeclarationImpl.UpdateCsdRecord(consignmentSecurityDeclaration);
        }

        public void DeleteConsignmentSecurityDeclaration(Guid consignmentSecurityDeclaration)
        {
            var consignmentSecurityDeclarationImpl = new ConsignmentSecurityDeclarationImpl(m_DatabaseProvider);
            consignmentSecurityDeclarationImpl.DeleteConsignmentSecurityDeclaration(consignmentSecurityDeclaration);
        }

        public IConsignmentSecurityDeclarationData GetConsignmentSecurityDeclaration(Guid primaryKey)
        {
            var consignmentSecurityDeclarationImpl = new ConsignmentSecurityDeclarationImpl(m_DatabaseProvider);
            return consignmentSecurityDeclarationImpl.GetConsignmentSecurityDeclaration(primaryKey);
        }

        /// <summary>
        /// parentId is passed unchanged to the helper, which does its own database access through
        /// the provider.
        /// </summary>
        public IList<IFreightStatusUpdateData> GetFreightStatusUpdates(Guid parentId)
        {
            var freightStatusUpdateImpl = new FreightStatusUpdatesImplementation(m_DatabaseProvider);
            return freightStatusUpdateImpl.GetFreightStatusUpdates(parentId);
        }

        public void UpdateAirWaybillStatus(Guid airWaybillId, Guid airWaybillStatusId)
        {
            try
            {
                using (var dbContext = m_DatabaseProvider.GetDatabase())
                using (dbContext.Enlist())
                {
                    Logger.Debug(x => x.Message("Fetching AirWaybill with ID: [{0}] to update AirWaybill Status", airWaybillId));
                    // SingleOrDefault yields null when no row matches and throws if more than one
                    // row does.
                    AirWaybillPoco airWaybill = dbContext.SingleOrDefault<AirWaybillPoco>("WHERE [AirWaybillID] = @0", airWaybillId);

                    if (airWaybill == null)
                    {
                        // This throw happens inside the try, so a missing air waybill is also
                        // logged as an error and then rethrown as the same exception.
                        throw new InvalidOperationException(string.Format("AirWaybill not found in database with ID: [{0}]", airWaybillId));
                    }

                    Logger.Debug(x => x.Message("About to update AirWaybill status for AirWaybill with ID: [{0}]", airWaybillId));
                    airWaybill.AirWaybillStatusId = airWaybillStatusId;
                    // Update writes every mapped column of the poco, so the other columns are
                    // written back with the values read moments earlier; only the status changes.
                    dbContext.Update(airWaybill);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An Unexpected error occured whilst trying to update AirWaybill status").Exception(ex));
                throw;
            }
        }

        public IOceanDocumentData GetOceanDocument(Guid oceanDocumentId)
        {
            Logger.Debug(x => x.Message("Processing request to retrieve Ocean Document with ID {0}", oceanDocumentId));

            try
            {
                using (var dbContext = m_DatabaseProvider.GetDatabase())
                using (dbContext.Enlist())
                {
                    // The helper receives the already open dbContext rather than the provider, so
                    // its query runs on this enlisted connection, which is disposed once the
                    // return value is produced.
                    var oceanDocumentImplementation = new OceanDocumentImpl();
                    return oceanDocumentImplementation.GetOceanDocument(dbContext, oceanDocumentId);
                }
            }
            catch(Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occured whilst trying to get Ocean Document from [Transportation].[OceanDocument] with ID: [{0}]", oceanDocumentId).Exception(ex));
                throw;
            }
        }

        public void DeleteOceanDocument(Guid oceanDocumentId)
        {
            try
            {
                Logger.Debug(x => x.Message("About to delete Ocean Document with ID: [{0}]", oceanDocumentId));

                using (var db = m_DatabaseProvider.GetDatabase())
                using (db.Enlist())
                {
                    // Where adds the WHERE clause and binds oceanDocumentId to @0 as a parameter
                    // rather than splicing it into the text.
                    var sql = Sql.Builder
                        .Append("DELETE FROM [Transportation].[OceanDocument]")
                        .Where("[OceanDocumentID] = @0", oceanDocumentId);

                    // If no row matches, Execute affects zero rows and no error is raised; the
                    // affected count is not checked.
                    db.Execute(sql);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occured whilst trying to delete Ocean Document with ID: [{0}] from database", oceanDocumentId).Exception(ex));
                throw;
            }
        }

        public IOceanDocumentData CreateOceanDocument(IOceanDocumentData oceanDocument)
        {
            Logger.Debug(x => x.Message("Processing request to create Ocean Document"));

            try
            {
                using (var dbContext = m_DatabaseProvider.GetDatabase())
                using (dbContext.Enlist())
                {
                    var oceanDocumentImplementation = new OceanDocumentImpl();
                    // The helper inserts using this dbContext and its returned object is handed
                    // straight back to the caller.
                    return oceanDocumentImplementation.CreateOceanDocument(dbContext, oceanDocument);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occured whilst trying to create Ocean Document").Exception(ex));
                throw;
            }
        }
    }
}
