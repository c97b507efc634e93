/*
 * Reads and writes transportation collection and delivery notes, and looks up the addresses linked
 * to a collection or delivery account, as one part of the partial DataProvider class. Each method
 * that touches the database here gets its own database object from m_DatabaseProvider and disposes
 * it before returning, so no connection is shared between calls. Rows are loaded as PetaPoco pocos
 * and turned into contract objects, either through the CreateXFromY mapping helpers or through
 * ValueInjecter's InjectFrom. CreateDeliveryNote relies on GetDeliveryNote to return the stored
 * row, and both reference-number methods hand off to GetNextReferenceNumber.
 */
namespace CYRETIX.Sequoia.DataProviders.Transportation.PetaPoco
{
    using System;
    using System.Collections.Generic;
    using CYRETIX.Common;
    using CYRETIX.Common.DataAccess.PetaPoco;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common.Domain.Entities.Query;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;
    using CYRETIX.Sequoia.DataProviders.Transportation.PetaPoco.Domain;
    using Omu.ValueInjecter;
    using global::PetaPoco;

    /// <summary>
    /// The data provider.
    /// </summary>
    public partial class DataProvider : ITransportationDataProvider
    {
        /// <summary>
        /// The create delivery note.
        /// </summary>
        /// <param name="deliveryNoteData">
        /// The delivery note data.
        /// </param>
        /// <returns>
        /// The <see cref="IDeliveryNoteData"/>.
        /// </returns>
        public IDeliveryNoteData CreateDeliveryNote(IDeliveryNoteData deliveryNoteData)
        {
            try
            {
                // An empty id means the caller left the key unset. The new value is written onto
                // the caller's own object, so after this call deliveryNoteData carries the key
                // under which the row was stored.
                if (deliveryNoteData.DeliveryNoteId == Guid.Empty)
                {
                    deliveryNoteData.DeliveryNoteId = GuidComb.NewComb();
                }

                var poco = CreateDeliveryNotePocoFromDeliveryNoteData(deliveryNoteData);

                Logger.Debug(x => x.Message("Calling database to insert DeliveryNotePoco with ID: [{0}]", poco.DeliveryNoteId));
                // The insert has its own using block, so its connection is released before
                // GetDeliveryNote opens another one for the read-back.
                using (var db = m_DatabaseProvider.GetDatabase())
                {
                    db.Insert(poco);
                }

                // The row is read back instead of returning the input, so the caller gets what the
                // database now holds for that id. If the read finds nothing, the result is null.
                return GetDeliveryNote(deliveryNoteData.DeliveryNoteId);
            }
            catch (Exception ex)
            {
                // The error is logged with the id and rethrown with a bare throw, so the original
                // exception and its stack trace reach the caller unchanged.
                Logger.Error(x => x.Message("An unexpected error occured whilst trying to insert DeliveryNote into [Transportation].[DeliveryNote] with DeliveryNoteID: [{0}]", deliveryNoteData.DeliveryNoteId).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Queries the database for the CollectionNote.
        /// </summary>
        /// <param name="collectionNoteId">The CollectionNoteId</param>
        /// <returns>An instance of <see cref="ICollectionNoteData"/></returns>
        public ICollectionNoteData GetCollectionNote(Guid collectionNoteId)
        {
            try
            {
                CollectionNotePoco collectionData;
                using (var db = m_DatabaseProvider.GetDatabase())
                {
                    // PetaPoco accepts SQL that begins with WHERE and builds the SELECT from the
                    // poco's table mapping. SingleOrDefault gives null when no row matches and
                    // throws when more than one row matches.
                    collectionData = db.SingleOrDefault<CollectionNotePoco>("WHERE [CollectionNoteID] = @0", collectionNoteId);
                }
                // A missing note is not an error here: the caller gets null, unlike
                // UpdateCollectionNote, which throws in the same case.
                if (collectionData == null)
                {
                    Logger.Debug(x => x.Message("Did not find collection note in [Transportation].[CollectionNote] with CollectionNoteID: [{0}]", collectionNoteId));
                    return null;
                }

                Logger.Debug(x => x.Message("Returning collection note with CollectionNoteID: [{0}]", collectionNoteId));

                return CreateCollectionNoteDataFromCollectionNotePoco(collectionData);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occured whilst trying to get collection note from [Transportation].[DeliveryNote] with CollectionNoteID: [{0}]", collectionNoteId).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Queries the database for the DeliveryNote.
        /// </summary>
        /// <param name="deliveryNoteId">The DeliveryNoteId</param>
        /// <returns>An instance of <see cref="IDeliveryNoteData"/></returns>
        public IDeliveryNoteData GetDeliveryNote(Guid deliveryNoteId)
        {
            try
            {
                DeliveryNotePoco deliveryData;
                using (var db = m_DatabaseProvider.GetDatabase())
                {
                    deliveryData = db.SingleOrDefault<DeliveryNotePoco>("WHERE [DeliveryNoteID] = @0", deliveryNoteId);
                }
                if (deliveryData == null)
                {
                    Logger.Debug(x => x.Message("Did not find delivery note in [Transportation].[DeliveryNote] with DeliveryNoteID: [{0}]", deliveryNoteId));
                    return null;
                }

                Logger.Debug(x => x.Message("Returning delivery note with DeliveryNoteID: [{0}]", deliveryNoteId));

                return CreateDeliveryNoteDataFromDeliveryNotePoco(deliveryData);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occured whilst trying to get delivery note from [Transportation].[DeliveryNote] with DeliveryNoteID: [{0}]", deliveryNoteId).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Updates the database for the CollectionNote with the give CollectionNoteData.
        /// </summary>
        /// <param name="collectionNoteData">The collection note data</param>
        public void UpdateCollectionNote(ICollectionNoteData collectionNoteData)
        {
            using (var db = m_DatabaseProvider.GetDatabase())
            {
                // The existing row is loaded first so the update works on a complete poco. It does
                // not build the poco only from the interface data.
                var poco = db.SingleOrDefault<CollectionNotePoco>("WHERE [CollectionNoteID] = @0", collectionNoteData.CollectionNoteId);
                if (poco == null)
                {
                    // Updating a note that does not exist is treated as a caller error. It never
                    // turns into an insert.
                    throw new InvalidOperationException(string.Format("No Collection note was found to update with CollectionNoteID: [{0}])", collectionNoteData.CollectionNoteId));
                }

                // InjectFrom overwrites only the poco properties that have a matching property on
                // the input. Any other columns keep their stored values when db.Update writes the
                // whole row back.
                poco.InjectFrom(collectionNoteData);

                Logger.Debug(x => x.Message("Collection note was found with CollectionNoteID: [{0}], Updating database row.", collectionNoteData.CollectionNoteId));
                db.Update(poco);
            }
        }

        /// <summary>
        /// Updates the database for the DeliveryNote with the give DeliveryNoteData.
        /// </summary>
        /// <param name="deliveryNoteData">The delivery note data</param>
        public void UpdateDeliveryNote(IDeliveryNoteData deliveryNoteData)
        {
            using (var db = m_DatabaseProvider.GetDatabase())
            {
                var poco = db.SingleOrDefault<DeliveryNotePoco>("WHERE [DeliveryNoteID] = @0", deliveryNoteData.DeliveryNoteId);
                if (poco == null)
                {
                    throw new InvalidOperationException(string.Format("No Delivery note was found to update with DeliveryNoteID: [{0}])", deliveryNoteData.DeliveryNoteId));
                }

                // This is the same merge as in UpdateCollectionNote: stored values survive for
                // every property the input does not carry.
                poco.InjectFrom(deliveryNoteData);

                Logger.Debug(x => x.Message("Delivery note was found with DeliveryNoteID: [{0}], Updating database row.", deliveryNoteData.DeliveryNoteId));
                db.Update(poco);
            }
        }

        /// <summary>
        /// The get collection delivery note address summaries.
        /// </summary>
        /// <param name="sequoiaQuery">
        /// The sequoia query.
        /// </param>
        /// <returns>
        /// A list of CollectionDeliveryNoteAddressSummaryData items that match the specified query
        /// </returns>
        public IList<ICollectionDeliveryNoteAddressSummaryData> GetCollectionDeliveryNoteAddressSummaries(ISequoiaQuery sequoiaQuery)
        {
            // The filter may come with or without its own WHERE keyword, checked without regard to
            // case. For example, "Code = 'A1'" becomes "WHERE Code = 'A1'", while "where Code =
            // 'A1'" is used as given.
            var query = sequoiaQuery.QueryValue.StartsWith("WHERE", StringComparison.CurrentCultureIgnoreCase)
                            ? sequoiaQuery.QueryValue
                            : sequoiaQuery.QueryValue.Insert(0, "WHERE ");

            // DISTINCT over the four summary columns makes view rows that agree on all four, as
            // several addresses of one account would, give a single summary.
            var select = "SELECT DISTINCT [PrimaryKey], [Name], [Eori], [Code] FROM [Transportation].[CollectionDeliveryNoteAddressView] " + query;

            Logger.Debug(x => x.Message("Querying [Transportation].[CollectionDeliveryNoteAddressView] with query [{0}]", select));
            List<CollectionDeliveryNoteAddressPoco> pocos;
            using (var db = m_DatabaseProvider.GetDatabase())
            {
                using (db.Enlist())
                {
                    // A full SELECT is passed here, so PetaPoco runs it as written. Only the four
                    // selected columns are filled on each poco.
                    pocos = db.Fetch<CollectionDeliveryNoteAddressPoco>(select);
                }
            }

            var contracts = new List<ICollectionDeliveryNoteAddressSummaryData>();
            foreach (var poco in pocos)
            {
                // Each poco is copied onto a new summary contract. When nothing matches, the
                // method returns an empty list, not null.
                var contract = new CollectionDeliveryNoteAddressSummaryData();
                contract.InjectFrom(poco);
                contracts.Add(contract);
            }

            return contracts;
        }

        /// <summary>
        /// The get collection delivery note addresses.
        /// </summary>
        /// <param name="collectionDeliveryNoteAccountId">
        /// The collection delivery note account id.
        /// </param>
        /// <returns>
        /// The list of collection delivery note addresses
        /// </returns>
        public IList<ICollectionDeliveryNoteAddressData> GetCollectionDeliveryNoteAddresses(Guid collectionDeliveryNoteAccountId)
        {
            Logger.Debug(x => x.Message("Querying [Transportation].[CollectionDeliveryNoteAddressView] for Primary Key [{0}]", collectionDeliveryNoteAccountId));
            List<CollectionDeliveryNoteAddressPoco> pocos;
            using (var db = m_DatabaseProvider.GetDatabase())
            {
                using (db.Enlist())
                {
                    // Here there is no DISTINCT, so every view row with this PrimaryKey becomes
                    // its own address contract.
                    pocos = db.Fetch<CollectionDeliveryNoteAddressPoco>("WHERE PrimaryKey = @0", 
                                                                        collectionDeliveryNoteAccountId);
                }
            }

            var contracts = new List<ICollectionDeliveryNoteAddressData>();
            foreach (var poco in pocos)
            {
                var contract = new CollectionDeliveryNoteAddressData();
                contract.InjectFrom(poco);
                // The view's flags are nullable and a null flag becomes false. For example, a row
                // with IsCollection true and IsDelivery null is reported as collection-only.
                contract.IsCollection = poco.IsCollection.HasValue ? poco.IsCollection.Value : false;
                contract.IsDelivery = poco.IsDelivery.HasValue ? poco.IsDelivery.Value : false;
                contract.IsPrimaryAddress = poco.IsPrimaryAddress.HasValue ? poco.IsPrimaryAddress.Value : false;
                contracts.Add(contract);
            }

            return contracts;
        }

        /// <summary>
        /// Gets the next collection note reference number and increments the system table.
        /// </summary>
        /// <returns>An instance of <see cref="string"/></returns>
        public string GetNextCollectionNoteReference()
        {
            // Collection and delivery references differ only in the marker string passed to
            // GetNextReferenceNumber.
            return GetNextReferenceNumber("^");
        }

        /// <summary>
        /// Gets the next delivery note reference number and increments the system table.
        /// </summary>
        /// <returns>An instance of <see cref="string"/></returns>
        public string GetNextDeliveryNoteReference()
        {
            // This is the same call as GetNextCollectionNoteReference, but with the other marker
            // string.
            return GetNextReferenceNumber("$");
        }
    }
}
