/*
 * Reads, updates and deletes transportation records (barcode labels, delivery notes, collection
 * notes and air waybill FWB status), and draws reference numbers from a stored procedure. Each
 * operation gets its own database from m_DatabaseProvider, works inside the scope returned by
 * Enlist, and disposes both when it leaves. Public methods log any exception and then rethrow it,
 * so callers still see the failure. The private Create helpers convert between the contract data
 * types and the persistence pocos with InjectFrom, which copies properties that have the same
 * name.
 */
using System;
using System.Data;
using System.Data.SqlClient;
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
        public void UpdateBarcodeLabel(IBarcodeLabelData barcodeLabel)
        {
            try
            {
                Logger.Debug(x => x.Message("Request received to Update Barcode Label with ID: [{0}]", barcodeLabel.BarcodeLabelId));
                // The enlist scope is opened inside the database's using block, so it is disposed
                // before the database is.
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    using (database.Enlist())
                    {
                        var poco = database.SingleOrDefault<BarcodeLabelPoco>("WHERE BarcodeLabelID = @0", barcodeLabel.BarcodeLabelId);
                        // When no row has this ID, the method logs an error and returns without
                        // throwing, so the caller cannot tell that nothing was saved.
                        if (poco == null)
                        {
                            Logger.Error(x => x.Message("No record found in database for barcodelabel to update with ID: [{0}]", barcodeLabel.BarcodeLabelId));
                            return;
                        }
                        
                        // InjectFrom only copies properties whose names match, and LabelType does
                        // not match the BarcodeLabelType column, so the enum's integer value is
                        // set by hand on the next line.
                        poco.InjectFrom(barcodeLabel);
                        poco.BarcodeLabelType = (int)barcodeLabel.LabelType;

                        database.Update(poco);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured whilst trying to Update Barcode Label from the database").Exception(ex));
                // A bare throw rethrows the exception with its original stack trace after it has
                // been logged.
                throw;
            }
        }

        private string GetNextReferenceNumber(string identifier)
        {
            using (var database = m_DatabaseProvider.GetDatabase())
            {
                using (database.Enlist())
                {
                    // The procedure writes the reference into this output parameter, and its value
                    // is read after Execute; Size 9 sets the parameter's length.
                    SqlParameter nextReferenceParam = new SqlParameter("@ReferenceNumberReturnValue", SqlDbType.NChar)
                    {
                        Direction = ParameterDirection.Output,
                        Size = 9
                    };

                    // @0 binds the identifier and @1 binds the SqlParameter object itself, so its
                    // OUTPUT value is returned into nextReferenceParam.
                    Sql sql = Sql.Builder
                        .Append(";EXEC [System].[GetNextReferenceByType] @0, @1 OUTPUT", identifier, nextReferenceParam);

                    database.Execute(sql);

                    // If no value came back, the result is an empty string rather than null.
                    if (nextReferenceParam.Value == null) 
                        return string.Empty;

                    // If the value starts with the identifier, exactly one leading character is
                    // removed. For example, identifier "D" with "D00012345" gives "00012345",
                    // while a value that does not start with the identifier is returned unchanged.
                    return nextReferenceParam.Value.ToString().StartsWith(identifier) ? nextReferenceParam.Value.ToString().Substring(1) : nextReferenceParam.Value.ToString();
                }
            }
        }

        /// <summary>
        /// The new data object receives each poco property that has a matching name; any other
        /// property keeps its default value.
        /// </summary>
        private ICollectionNoteData CreateCollectionNoteDataFromCollectionNotePoco(CollectionNotePoco poco)
        {
            ICollectionNoteData collectionNote = new CollectionNoteData();
            collectionNote.InjectFrom(poco);

            return collectionNote;
        }

        private IDeliveryNoteData CreateDeliveryNoteDataFromDeliveryNotePoco(DeliveryNotePoco poco)
        {
            IDeliveryNoteData deliveryNote = new DeliveryNoteData();
            deliveryNote.InjectFrom(poco);

            return deliveryNote;
        }

        /// <summary>
        /// This is the reverse of the poco-to-data helpers: a new poco is filled from the contract
        /// object by name matching.
        /// </summary>
        private DeliveryNotePoco CreateDeliveryNotePocoFromDeliveryNoteData(IDeliveryNoteData deliveryNoteData)
        {
            var poco = new DeliveryNotePoco();
            poco.InjectFrom(deliveryNoteData);
            return poco;
        }

        private CollectionNotePoco CreateCollectionNotePocoFromCollectionNoteData(ICollectionNoteData collectionNoteData)
        {
            var poco = new CollectionNotePoco();
            poco.InjectFrom(collectionNoteData);
            return poco;
        }

        /// <summary>
        /// An ID with no matching row deletes nothing and raises no error, because the affected-row
        /// count from Execute is not checked.
        /// </summary>
        public void DeleteDeliveryNote(Guid deliveryNoteId)
        {
            try
            {
                Logger.Debug(x => x.Message("Adount to delete delivery note with ID: [{0}]", deliveryNoteId));
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    using (database.Enlist())
                    {
                        var sql = Sql.Builder
                            .Append("DELETE FROM Transportation.DeliveryNote")
                            .Where("DeliveryNoteID = @0", deliveryNoteId);

                        database.Execute(sql);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occured whilst trying to delete delivery note from database").Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// This mirrors DeleteDeliveryNote for the CollectionNote table, and a missing ID again
        /// passes silently.
        /// </summary>
        public void DeleteCollectionNote(Guid collectionNoteId)
        {
            try
            {
                Logger.Debug(x => x.Message("Adount to delete collection note with ID: [{0}]", collectionNoteId));
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    using (database.Enlist())
                    {
                        var sql = Sql.Builder
                            .Append("DELETE FROM Transportation.CollectionNote")
                            .Where("CollectionNoteID = @0", collectionNoteId);

                        database.Execute(sql);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occured whilst trying to delete collection note from database").Exception(ex));
                throw;
            }
        }

        public IBarcodeLabelData GetBarcodeLabel(Guid barcodeId, bool isMaster)
        {
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    using (database.Enlist())
                    {
                        // Reading the label is handed to BarcodeLabelImplementation, which uses
                        // this open, enlisted database. The result is returned before the scope
                        // and database are disposed, so it must not depend on the connection
                        // afterwards.
                        return new BarcodeLabelImplementation().GetBarcodeLabelData(database, barcodeId, isMaster);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occured whilst trying to get airwaybill from [Transportation].[AirWaybill] with AirWaybillID: [{0}]", barcodeId).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// The delete is a single DELETE filtered by ID inside the enlisted scope, and nothing is
        /// cascaded here.
        /// </summary>
        public void DeleteBarcodeLabel(Guid barcodeId)
        {
            try
            {
                Logger.Debug(x => x.Message("About to delete Barcode Label with ID: [{0}]", barcodeId));
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    using (database.Enlist())
                    {
                        var sql = Sql.Builder
                            .Append("DELETE FROM [Transportation].[BarcodeLabel]")
                            .Where("[BarcodeLabelID] = @0", barcodeId);

                        database.Execute(sql);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occured whilst trying to delete Barcode Label with ID: [{0}] from database", barcodeId).Exception(ex));
                throw;
            }
        }

        public void UpdateAirWaybillFwbStatus(Guid airWaybillId, Guid fwbStatusId)
        {
            try
            {
                Logger.Debug(x => x.Message("Request received to Update AirWaybill ID: [{0}] with status [{1}]", airWaybillId, fwbStatusId));
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    using (database.Enlist())
                    {
                        // This acts as an upsert: if there is no FWB row for the air waybill, one
                        // is added, and otherwise the existing row's status is overwritten.
                        var poco = database.SingleOrDefault<AirWaybillFwbInformationPoco>("WHERE [AirWaybillID] = @0", airWaybillId);
                        if (poco == null)
                        {
                            // The insert is given the same database instance, so it runs inside
                            // this method's enlisted scope.
                            AddAirWaybillFwbStatus(database, airWaybillId, fwbStatusId);
                            return;
                        }
                        
                        // Only the status is changed, but Update writes the whole poco back as it
                        // was read.
                        poco.FwbStatusId = fwbStatusId;
                        database.Update(poco);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured whilst trying to Update AirWaybill ID: [{0}] with status [{1}]", airWaybillId, fwbStatusId).Exception(ex));
                throw;
            }
        }
    }
}
