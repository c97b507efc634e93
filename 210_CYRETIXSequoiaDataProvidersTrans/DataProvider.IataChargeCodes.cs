#region Usings

using System;
using CYRETIX.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.Transportation.PetaPoco.Domain;
using Omu.ValueInjecter;

#endregion
namespace CYRETIX.Sequoia.DataProviders.Transportation.PetaPoco
{
    /// <summary>
    ///     Transportation Data Provider
    /// </summary>
    public partial class DataProvider : ITransportationDataProvider
    {
        /// <summary>
        ///     Gets the Iata Other Charge Code Maintenance record.
        /// </summary>
        /// <param name="primaryKey">The primary key.</param>
        /// <remarks>
        ///     The process should follow the below:
        ///     - Log some debug information including the fact that the process has been called.
        ///     - Retrieve the Iata Other Charge Code Maintenance record from the database.
        ///     - Cast the result to an <see cref="IIataOtherChargeCodeMaintenanceData" />
        /// </remarks>
        public IIataOtherChargeCodeMaintenanceData GetIataOtherChargeCodeMaintenanceRecord(Guid primaryKey)
        {
            try
            {
                Logger.Debug(
                    x =>
                    x.Message("Request received to GetIataOtherChargeCodeMaintenanceRecord with ID: [{0}]",
                              primaryKey));

                IataChargeCodeMaintainancePoco result;
                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                    result = database
                        .SingleOrDefault<IataChargeCodeMaintainancePoco>
                        ("WHERE IataOtherChargeCodeMaintenanceID = @0", primaryKey);

                if (result == null)
                    return null;

                Logger.Debug(x => x.Message("Mapping IIataOtherChargeCodeMaintenanceData from IataChargeCodeMaintainancePoco"));
                var response = new IataOtherChargeCodeMaintenanceData();
                response.InjectFrom(result);
                response.HouseDue = result.HouseDue;
                response.MasterDue = result.MasterDue;
                response.Id = result.IataOtherChargeCodeMaintenanceId;
                return response;
            }
            catch (Exception ex)
            {
                Logger.Error(
                    x => x.Message("An unexpected exception occured whilst trying to Get Iata Other Charge Code Maintenance Record from the database")
                            .Exception(ex));

                throw;
            }
        }

        /// <summary>
        ///     Updates the Iata Other Charge Code Maintenance record.
        /// </summary>
        /// <param name="recordToUpdate">The record to update.</param>
        /// <remarks>
        ///     The process should follow the below:
        ///     - Log some debug information including the fact that the process has been called.
        ///     - Retrieve the Iata Other Charge Code Maintenance record from the database.
        ///     - If the record exists, map to it and update the record.
        /// </remarks>
        public void UpdateIataOtherChargeCodeMaintenanceRecord(IIataOtherChargeCodeMaintenanceData recordToUpdate)
        {
            try
            {
                Logger.Debug(
                    x =>
                    x.Message("Request received to UpdateIataOtherChargeCodeMaintenanceRecord with ID: [{0}]",
                              recordToUpdate.Id));

                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    var result = database
                        .SingleOrDefault<IataChargeCodeMaintainancePoco>
                        ("WHERE IataOtherChargeCodeMaintenanceID = @0", recordToUpdate.Id);

                    if (result == null)
                    {
                        Logger.Error(
                            x =>
                            x.Message("No record found in database to update with ID: [{0}]",
                                      recordToUpdate.Id));
                        return;
                    }

                    result.InjectFrom(recordToUpdate);
                    result.MasterDue = recordToUpdate.MasterDue.HasValue ? recordToUpdate.MasterDue.Value : default(Char);
                    result.HouseDue = recordToUpdate.HouseDue.HasValue ? recordToUpdate.HouseDue.Value : default(Char);
                    result.RowVersion++;

                    database.Update(result);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(
                    x => x.Message("An unexpected exception occured whilst trying to Update Iata Other Charge Code Maintenance Record from the database")
                            .Exception(ex));

                throw;
            }
        }

        /// <summary>
        ///     Deletes the Iata Other Charge Code Maintenance record.
        /// </summary>
        /// <param name="primaryKey">The primary key.</param>
        /// <remarks>
        ///     The process should follow the below:
        ///     - Log some debug information including the fact that the process has been called.
        ///     - Retrieve the Iata Other Charge Code Maintenance record from the database.
        ///     - If the record exists, delete it.
        /// </remarks>
        public void DeleteIataOtherChargeCodeMaintenanceRecord(Guid primaryKey)
        {
            try
            {
                Logger.Debug(
                    x =>
                    x.Message("Request received to DeleteIataOtherChargeCodeMaintenanceRecord with ID: [{0}]",
                              primaryKey));

                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    var result = database
                        .SingleOrDefault<IataChargeCodeMaintainancePoco>
                        ("WHERE IataOtherChargeCodeMaintenanceID = @0", primaryKey);

                    if (result == null)
                    {
                        Logger.Debug(
                            x =>
                            x.Message("No record found in database to delete with ID: [{0}]. Returning.",
                                      primaryKey));
                        return;
                    }

                    Logger.Debug(
                        x =>
                        x.Message("Record found in database with ID: [{0}]. Deleting row.",
                                  primaryKey));

                    database.Delete(result);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(
                    x => x.Message("An unexpected exception occured whilst trying to Delete Iata Other Charge Code Maintenance Record from the database")
                            .Exception(ex));

                throw;
            }
        }

        /// <summary>
        ///     Gets the air waybill terms.
        /// </summary>
        /// <returns>The first air waybill terms record, or null if none exists.</returns>
        /// <remarks>
        /// The process should follow the below:
        /// - Log some debug information including the fact that the process has been called.
        /// - Retrieve the first air waybill terms record.
        /// </remarks>
        public IAirWaybillTermsData GetAirWaybillTerms()
        {
            Logger.Debug(x => x.Message("Retrieving AirWaybill Terms"));
            var sql = global::PetaPoco.Sql
                                      .Builder
                                      .Select("*")
                                      .From("[Transportation].[AirwaybillTerms]");

            AirwaybillTermsPoco primaryResult;
            using (var database = m_DatabaseProvider.GetDatabase())
            using (database.Enlist())
                primaryResult = database.FirstOrDefault<AirwaybillTermsPoco>(sql);

            if (primaryResult == null)
            {
                Logger.Debug(x => x.Message("No AirWaybill Terms Retrieved"));
                return null;
            }

            var result = new AirWaybillTermsData();
            result.InjectFrom(primaryResult);

            return result;
        }

        /// <summary>
        ///     Creates the Barcode Label.
        /// </summary>
        /// <param name="barcodeLabel">The Barcode Label.</param>
        /// <returns>Barcode label as stored in the subsystem.</returns>
        /// <remarks>
        ///     The process should follow the below:
        ///     - Log some debug information including the fact that the process has been called.
        ///     - Map to the POCO.
        ///     - Update the database.
        /// </remarks>
        public IBarcodeLabelData CreateBarcodeLabel(IBarcodeLabelData barcodeLabel)
        {
            try
            {
                Logger.Debug(x => x.Message("Request received to Create BarcodeLabel"));

                if (barcodeLabel.BarcodeLabelId == Guid.Empty)
                {
                    barcodeLabel.BarcodeLabelId = GuidComb.NewComb();
                }

                var recordToInsert = new BarcodeLabelPoco();
                recordToInsert.InjectFrom(barcodeLabel);
                recordToInsert.BarcodeLabelType = (int)(barcodeLabel.LabelType);

                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    database.Insert(recordToInsert);
                }

                Logger.Debug(x => x.Message("Record was inserted into the database with ID: [{0}]", barcodeLabel.BarcodeLabelId));

                return barcodeLabel;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured whilst trying to Create a BarcodeLabel").Exception(ex));

                //We rethrow the exception to allow the upstream layers to handle the exception
                throw;
            }
        }
    }
}
