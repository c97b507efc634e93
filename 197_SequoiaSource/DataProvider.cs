/*
 * Reads and writes Import Control System records through PetaPoco. Declarations are found by local
 * reference number, additional-information query records by that number plus a Helios message log
 * id, and declaration templates by name. Every public method opens a database from the injected
 * IDatabaseProvider inside a using block, so each one is disposed before the method returns and
 * nothing is held between calls. House lists and query content are stored as text in a single
 * column and read back with Json.NET. The upserts look a row up by its key and either update it in
 * place or insert it under a new GuidComb id. The three deletes and GetIcsDeclarations log any
 * failure and then rethrow it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Extensions;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.Ics.PetaPoco.Model;
using CYRETIX.Sequoia.DataProviders.Ics.PetaPoco.Pocos;
using CYRETIX.Sequoia.DataProviders.Ics.PetaPoco.SerialisableConcreteTypes;
using CYRETIX.Sequoia.DataProviders.Ics.PetaPoco.SerialisableConcreteTypes.Mappers;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using Newtonsoft.Json;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Ics.PetaPoco {
    /// <summary>
    /// Defines a set of methods that can be used to perform CRUD operations on the ICS data model
    /// </summary>
    public class DataProvider : IIcsDataProvider {
        /// <summary>
        /// Instance of <see cref="Logger" /> to be used for logging purposes.
        /// </summary>
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The only instance state; a database is requested from it inside each method, so one
        /// DataProvider can serve successive calls.
        /// </summary>
        private readonly IDatabaseProvider m_DatabaseProvider;

        /// <summary>
        /// Stores the provider without a null check; a null provider fails only when a method calls
        /// GetDatabase.
        /// </summary>
        public DataProvider(IDatabaseProvider databaseProvider) {
            m_DatabaseProvider = databaseProvider;
        }

        /// <summary>
        /// Retrieve a declaration.
        /// </summary>
        /// <param name="localReferenceNumber">The Local Reference Number. Unique per declaration.</param>
        /// <returns>
        /// A fully populated <see cref="IIcsDeclarationData" /> instance corresponding to the LRN, or <c>null</c> if an entry
        /// cannot be located for the declaration.
        /// </returns>
        public IIcsDeclarationData GetIcsDeclaration(string localReferenceNumber) {
            // The database is disposed at the end of the using block on every path, including the
            // early null return.
            using (IDatabase activeDatabase = m_DatabaseProvider.GetDatabase()) {
                Logger.Debug(x => x.Message("Invoking database to get an Ics declaration by LRN: [{0}]",
                    localReferenceNumber));

                // The query text starts with Where, so PetaPoco adds the SELECT and FROM for
                // IcsDeclarationPoco itself. FirstOrDefault yields the first matching row, or null
                // when none match.
                var result = activeDatabase.FirstOrDefault<IcsDeclarationPoco>(
                    "Where LocalReferenceNumber = @0", localReferenceNumber);

                // No row for the LRN returns null instead of throwing, so callers must test the
                // result.
                if (result == null) {
                    Logger.Debug(
                        x =>
                        x.Message("Database did not return an Ics declaration for LRN: [{0}]",
                                  localReferenceNumber));
                    return null;
                }

                // ItemData holds the house list as JSON. The text "null", which Json.NET writes
                // for a null Houses list, reads back as null. A null column value would make
                // DeserializeObject throw, since Json.NET rejects a null string.
                List<Model.IcsDeclarationHouseData> templateHouseDataList = JsonConvert.DeserializeObject<List<Model.IcsDeclarationHouseData>>(result.ItemData);

                // Copies every mapped column, including the five party ids, unlike the two locally
                // stored readers below.
                return new IcsDeclarationData
                           {
                               IcsDeclarationId = result.IcsDeclarationId,
                               LocalReferenceNumber = result.LocalReferenceNumber,
                               MovementReferenceNumber = result.MovementReferenceNumber,
                               ReferenceUcr = result.ReferenceUcr,
                               StatusCode = result.StatusCode,
                               StatusDateTime = result.StatusDateTime,
                               CarrierId = result.CarrierId,
                               ConsigneeId = result.ConsigneeId,
                               ConsignorId = result.ConsignorId,
                               RepresentativeId = result.RepresentativeId,
                               DeclarantId = result.DeclarantId,
                               ModifiedByUserId = result.ModifiedByUserId,
                               TransportDocumentReferenceNumber = result.TransportDocumentReferenceNumber,
                               Houses = templateHouseDataList == null ? null : templateHouseDataList.Cast<IIcsDeclarationHouseData>().ToList()
                           };
            }
        }

        /// <summary>
        ///     Inserts or updates an ICS declaration record and returns the primary key value
        /// </summary>
        /// <param name="data">
        ///     The data representing the record. If a record with the same LRN already exists
        ///     in the database, it will be updated.
        /// </param>
        /// <returns>Returns the existing or newly inserted database record Id</returns>
        public Guid UpsertIcsDeclaration(IIcsDeclarationData data) {
            // The LRN is the match key. An existing row with the same LRN is overwritten, whatever
            // IcsDeclarationId the caller set on data, and that id is not used on insert either.
            Logger.Debug(
                x => x.Message("Processsing request to upsert Ics declaration for LRN: [{0}]", data.LocalReferenceNumber));
            using (IDatabase activeDatabase = m_DatabaseProvider.GetDatabase()) {
                // The LRN lookup alone decides between update and insert; a second upsert with the
                // same LRN updates the row the first one inserted.
                var dbRecord = activeDatabase.FirstOrDefault<IcsDeclarationPoco>("WHERE [LocalReferenceNumber] = @0",
                                                                                 data.LocalReferenceNumber);

                if (dbRecord != null) {
                    // Every field except the LRN and the row id is replaced, so a field left null
                    // on data overwrites the stored value with null.
                    dbRecord.StatusCode = data.StatusCode;
                    dbRecord.StatusDateTime = data.StatusDateTime;
                    dbRecord.MovementReferenceNumber = data.MovementReferenceNumber;
                    dbRecord.ConsigneeId = data.ConsigneeId;
                    dbRecord.ConsignorId = data.ConsignorId;
                    dbRecord.DeclarantId = data.DeclarantId;
                    dbRecord.RepresentativeId = data.RepresentativeId;
                    dbRecord.CarrierId = data.CarrierId;
                    dbRecord.ReferenceUcr = data.ReferenceUcr;
                    dbRecord.ModifiedByUserId = data.ModifiedByUserId;
                    // A null Houses list is stored as the text "null", which GetIcsDeclaration
                    // turns back into a null Houses.
                    dbRecord.ItemData = JsonConvert.SerializeObject(data.Houses);
                    dbRecord.TransportDocumentReferenceNumber = data.TransportDocumentReferenceNumber;

                    Logger.Debug(
                        x =>
                        x.Message(
                            "Invoking database to update existing Ics declaration for LRN: [{0}]",
                            data.LocalReferenceNumber));
                    activeDatabase.Update(dbRecord);

                    // Returns the existing row's id, so the caller gets the stored key whether or
                    // not the declaration was new.
                    return dbRecord.IcsDeclarationId;
                }

                // The key is generated here, before Insert, so newRecord already carries the id
                // returned below without reading it back from the database.
                var newRecord = new IcsDeclarationPoco
                                    {
                                        IcsDeclarationId = GuidComb.NewComb(),
                                        LocalReferenceNumber = data.LocalReferenceNumber,
                                        StatusCode = data.StatusCode,
                                        StatusDateTime = data.StatusDateTime,
                                        MovementReferenceNumber = data.MovementReferenceNumber,
                                        ConsigneeId = data.ConsigneeId,
                                        ConsignorId = data.ConsignorId,
                                        DeclarantId = data.DeclarantId,
                                        RepresentativeId = data.RepresentativeId,
                                        CarrierId = data.CarrierId,
                                        ReferenceUcr = data.ReferenceUcr,
                                        ModifiedByUserId = data.ModifiedByUserId,
                                        TransportDocumentReferenceNumber = data.TransportDocumentReferenceNumber,
                                        ItemData = JsonConvert.SerializeObject(data.Houses)
                                    };
                Logger.Debug(
                    x => x.Message("Invoking database to insert new Ics declaration for LRN: [{0}]",
                                   data.LocalReferenceNumber));
                activeDatabase.Insert(newRecord);
                return newRecord.IcsDeclarationId;
            }

        }

        /// <summary>
        ///     Get a locally stored Ics declaration.<br />
        ///     A locally stored declaration is a declaration which is captured directly from a HCP SubmitDeclaration message<br />
        ///     This declaration will not have any house information, there for the Houses property on 
        ///     <see cref="IIcsDeclarationData.Houses" /> will always be null
        /// </summary>
        /// <param name="localReferenceNumber">The Local Reference Number. Unique per declaration.</param>
        /// <returns>
        ///     A fully populated <see cref="IIcsDeclarationData" /> instance corresponding to the LRN, or <c>null</c> if an entry
        ///     cannot be located for the declaration.
        /// </returns>
        public IIcsDeclarationData GetLocallyStoredIcsDeclaration(string localReferenceNumber) {
            // Runs the same lookup as GetIcsDeclaration, but never deserialises ItemData. The
            // result leaves Houses and the carrier, consignee, consignor, representative and
            // declarant ids unset.
            using (IDatabase activeDatabase = m_DatabaseProvider.GetDatabase()) {
                Logger.Debug(x => x.Message("Invoking database to get an ICS declaration by LRN: [{0}]",
                                            localReferenceNumber));

                var result = activeDatabase.FirstOrDefault<IcsDeclarationPoco>(
                    "Where LocalReferenceNumber = @0", localReferenceNumber);

                if (result == null) {
                    Logger.Debug(
                        x =>
                        x.Message("Database did not return an ICS declaration for LRN: [{0}]",
                                  localReferenceNumber));
                    return null;
                }

                // Eight fields are copied; the five party ids and Houses keep their defaults.
                return new IcsDeclarationData {
                    IcsDeclarationId = result.IcsDeclarationId,
                    LocalReferenceNumber = result.LocalReferenceNumber,
                    MovementReferenceNumber = result.MovementReferenceNumber,
                    ReferenceUcr = result.ReferenceUcr,
                    StatusCode = result.StatusCode,
                    StatusDateTime = result.StatusDateTime,
                    ModifiedByUserId = result.ModifiedByUserId,
                    TransportDocumentReferenceNumber = result.TransportDocumentReferenceNumber,
                };
            }
        }


        /// <summary>
        ///     Get a locally stored Ics declaration.<br />
        ///     A locally stored declaration is a declaration which is captured directly from a HCP SubmitDeclaration message<br />
        ///     This declaration will not have any house information, there for the Houses property on 
        ///     <see cref="IIcsDeclarationData.Houses" /> will always be null
        /// </summary>
        /// <param name="movementReferenceNumber">The Movement Reference Number. Unique per declaration.</param>
        /// <returns>
        ///     A fully populated <see cref="IIcsDeclarationData" /> instance corresponding to the MRN, or <c>null</c> if an entry
        ///     cannot be located for the declaration.
        /// </returns>
        public IIcsDeclarationData GetLocallyStoredIcsDeclarationByMrn(string movementReferenceNumber) {
            // Looks the declaration up by MRN instead of LRN and maps the same eight fields as
            // GetLocallyStoredIcsDeclaration.
            using (IDatabase activeDatabase = m_DatabaseProvider.GetDatabase()) {
                Logger.Debug(x => x.Message("Invoking database to get an ICS declaration by MRN: [{0}]",
                                            movementReferenceNumber));

                // The query has no ORDER BY, so if several rows share the MRN, FirstOrDefault
                // returns whichever one the database yields first.
                var result = activeDatabase.FirstOrDefault<IcsDeclarationPoco>(
                    "Where MovementReferenceNumber = @0", movementReferenceNumber);

                // No row for the MRN returns null rather than throwing.
                if (result == null) {
                    Logger.Debug(
                        x =>
                        x.Message("Database did not return an ICS declaration for MRN: [{0}]",
                                  movementReferenceNumber));
                    return null;
                }

                return new IcsDeclarationData {
                    IcsDeclarationId = result.IcsDeclarationId,
                    LocalReferenceNumber = result.LocalReferenceNumber,
                    MovementReferenceNumber = result.MovementReferenceNumber,
                    ReferenceUcr = result.ReferenceUcr,
                    StatusCode = result.StatusCode,
                    StatusDateTime = result.StatusDateTime,
                    ModifiedByUserId = result.ModifiedByUserId,
                    TransportDocumentReferenceNumber = result.TransportDocumentReferenceNumber,
                };
            }
        }


        /// <summary>
        ///     Returns an Ics Additional Info Request for the supplied  Ics declaration. Null if not found.
        /// </summary>
        /// <param name="localReferenceNumber">Ics declaration LRN</param>
        /// <param name="heliosRequestMessageId">The Helios Message Log Id that the requst was sent along with</param>
        /// <returns>Ics Additional Info Request for the supplied  Ics declaration</returns>
        public IIcsAdditionalInformationQueryData GetIcsAdditionalInformationQuery(
            string localReferenceNumber,
            Guid heliosRequestMessageId) {
            // A query record is identified by the pair of LRN and Helios message log id. Example:
            // LRN L1 saved with message ids m1 and m2 gives two rows, and asking for L1 with m2
            // never returns the m1 row.
            using (IDatabase activeDatabase = m_DatabaseProvider.GetDatabase()) {

                Logger.Debug(x => x.Message("Invoking database to get an IcsInformationRequestResponseDetail for LRN: [{0}]",
                                            localReferenceNumber));

                var result =
                    activeDatabase.FirstOrDefault<IcsInformationRequestResponseDetailPoco>(
                        "WHERE LocalReferenceNumber = @0 AND HeliosMessageLogId = @1", localReferenceNumber,
                        heliosRequestMessageId);

                // No row for that pair returns null.
                if (result == null) {
                    Logger.Debug(
                        x =>
                        x.Message("Database did not return an IcsInformationRequestResponseDetail for LRN: [{0}]",
                                  localReferenceNumber));
                    return null;
                }

                Logger.Debug(x => x.Message("Deserialising RequestAndResponseInformation into RequestAndResponseInformationPoco"));
                // RequestAndResponseInformation holds the query content as JSON, which is
                // deserialised into SerialisableIcsAdditionalInformationQuery and then applied to
                // data below.
                var serialisableContent = JsonConvert.DeserializeObject<SerialisableIcsAdditionalInformationQuery>(result.RequestAndResponseInformation);

                Logger.Debug(x => x.Message("Mapping deserialised RequestAndResponseInformation into IIcsAdditionalInformationQueryData"));
                // Only the key fields come from the row's own columns; the row id becomes
                // IcsAdditionalInformationQueryDataId.
                var data = new IcsAdditionalInformationQueryData {
                    IcsAdditionalInformationQueryDataId = result.IcsInformationRequestResponseDetailId,
                    HeliosMessageLogId = result.HeliosMessageLogId,
                    LocalReferenceNumber = result.LocalReferenceNumber,
                };
                // Called after the key fields are set; the remaining fields of data come from the
                // deserialised content.
                serialisableContent.UpdateDataFromSerialisableContent(data);
                return data;
            }

        }

        /// <summary>
        ///     Inserts or updates an Ics Additional Info Request record.
        /// </summary>
        /// <param name="data">The Ics Additional Info Request data to be inserted or updated.</param>
        public void UpsertIcsAdditionalInformationQuery(IIcsAdditionalInformationQueryData data) {
            // Uses the same key pair as GetIcsAdditionalInformationQuery, so a record saved here
            // is found there with the same LRN and HeliosMessageLogId.
            using (IDatabase activeDatabase = m_DatabaseProvider.GetDatabase()) {
                Logger.Debug(x => x.Message("Invoking database to get an IcsInformationRequestResponseDetail for LRN: [{0}]",
                                            data.LocalReferenceNumber));

                var dbIcsInformationRequestResponseDetail =
                    activeDatabase.FirstOrDefault<IcsInformationRequestResponseDetailPoco>(
                        "WHERE LocalReferenceNumber = @0 AND HeliosMessageLogId = @1", data.LocalReferenceNumber,
                        data.HeliosMessageLogId);

                if (dbIcsInformationRequestResponseDetail != null) {
                    Logger.Debug(x => x.Message("Updating existing IcsInformationRequestResponseDetail record"));
                    // On update only the serialised content changes; the key pair and the row id
                    // stay as stored.
                    dbIcsInformationRequestResponseDetail.RequestAndResponseInformation =
                        data.ToSerialisableContent();

                    activeDatabase.Update(dbIcsInformationRequestResponseDetail);
                    // Returns here so an updated record is never inserted a second time.
                    return;
                }

                Logger.Debug(x => x.Message("Inserting new IcsInformationRequestResponseDetail record"));
                // A new row gets a GuidComb id; the caller's IcsAdditionalInformationQueryDataId
                // is not used.
                var icsInformationRequestResponseDetail = new IcsInformationRequestResponseDetailPoco {
                    IcsInformationRequestResponseDetailId = GuidComb.NewComb(),
                    HeliosMessageLogId = data.HeliosMessageLogId,
                    LocalReferenceNumber = data.LocalReferenceNumber,
                    RequestAndResponseInformation =
                        data.ToSerialisableContent()
                };

                activeDatabase.Insert(icsInformationRequestResponseDetail);
            }
        }

        /// <summary>
        ///     Deletes associated database entries for the specified Ics declaration LRN. Includes Ics Additional Info Request
        ///     and responses.
        /// </summary>
        /// <param name="localReferenceNumber">The LRN to search for and remove all associated database entries for</param>
        public void DeleteIcsInformationRequestDetails(string localReferenceNumber) {
            // Removes every additional-information row for the LRN, whatever its Helios message
            // log id. An LRN with no rows deletes nothing and raises no error.
            try {
                using (var activeDatabase = m_DatabaseProvider.GetDatabase()) {
                    using (activeDatabase.Enlist()) {

                        // The builder produces a statement of the form Delete, FROM
                        // [Ics].[IcsInformationRequestResponseDetail], WHERE
                        // ([LocalReferenceNumber] = @0), with the LRN bound as a parameter.
                        var deleteInformationRequestCommand = Sql.Builder
                            .Append("Delete")
                            .From("[Ics].[IcsInformationRequestResponseDetail]")
                            .Where("[LocalReferenceNumber] = @0", localReferenceNumber);

                        Logger.Debug(x => x.Message("About to perform the following query:[{0}]" +
                                                    "With args: Information details:[{1}]",
                                                    deleteInformationRequestCommand, localReferenceNumber));
                        // Runs inside the scope returned by Enlist, which is disposed right after
                        // Execute and before the database.
                        activeDatabase.Execute(deleteInformationRequestCommand);
                    }
                }
            } catch (Exception ex) {
                // Any failure, from opening the database to running the delete, is logged together
                // with the LRN.
                Logger.Error(x =>
                             x.Message(
                                 string.Format(
                                     "Error occurred while deleting ICS InformationRequestDetails with the LRN: [{0}]",
                                     localReferenceNumber)).Exception(ex));

                // throw without an argument rethrows the same exception and keeps its original
                // stack trace.
                throw;
            }
        }

        /// <summary>
        /// Inserts or udpates an ICS Declaration Template entry.
        /// </summary>
        /// <param name="declarationTemplateDataToSave">The ICS Declaration Template entry to be saved.</param>
        public void UpsertIcsDeclarationTemplate(IIcsDeclarationTemplateData declarationTemplateDataToSave) {
            Logger.Debug(x => x.Message("Processsing request to save ICS declaration template for name matching [{0}]", declarationTemplateDataToSave.Name));
            using (var activeDatabase = m_DatabaseProvider.GetDatabase()) {
                // Name is the natural key: a template with the same name is updated in place and
                // keeps its IcsDeclarationTemplateId.
                var dbCurrentIcsDeclaration = activeDatabase.FirstOrDefault<IcsDeclarationTemplatePoco>(
                    "WHERE [Name] = @0", declarationTemplateDataToSave.Name);

                if (dbCurrentIcsDeclaration != null) {
                    Logger.Debug(x => x.Message("Found existing ICS declaration template for name matching [{0}]. Updating existing template", declarationTemplateDataToSave.Name));
                    // Assigns the value the row was matched on, so the name itself never changes
                    // here.
                    dbCurrentIcsDeclaration.Name = declarationTemplateDataToSave.Name;
                    dbCurrentIcsDeclaration.Description = declarationTemplateDataToSave.Description;
                    // One helper copies the five party account ids on both the update path and the
                    // insert path, so both paths set the same fields.
                    MapDataToPocoIcsDeclarationTemplatePartiesId(declarationTemplateDataToSave, dbCurrentIcsDeclaration);
                    // A null HouseData list is stored as the text "null", which
                    // GetIcsDeclarationTemplateByNaturalKey returns without a house list.
                    dbCurrentIcsDeclaration.HouseData =
                        JsonConvert.SerializeObject(declarationTemplateDataToSave.HouseData);
                    dbCurrentIcsDeclaration.ModifiedBy = declarationTemplateDataToSave.ModifiedBy;

                    activeDatabase.Update(dbCurrentIcsDeclaration);
                    // Returns so the update path never reaches the insert below.
                    return;
                }

                // A new template gets a GuidComb id and the JSON house list; the party ids are
                // filled right after the initialiser.
                var templateToSave = new IcsDeclarationTemplatePoco {
                    IcsDeclarationTemplateId = GuidComb.NewComb(),
                    Name = declarationTemplateDataToSave.Name,
                    Description = declarationTemplateDataToSave.Description,
                    HouseData = JsonConvert.SerializeObject(declarationTemplateDataToSave.HouseData),
                    ModifiedBy = declarationTemplateDataToSave.ModifiedBy
                };
                MapDataToPocoIcsDeclarationTemplatePartiesId(declarationTemplateDataToSave, templateToSave);
                Logger.Debug(x => x.Message("Invoking database to insert new ICS declaration template for for name matching [{0}]", declarationTemplateDataToSave.Name));
                activeDatabase.Insert(templateToSave);
            }

        }

        /// <summary>
        /// Copies the five party account ids from the data object onto the POCO and does no
        /// database work. Callers must still Update or Insert the POCO themselves.
        /// </summary>
        private void MapDataToPocoIcsDeclarationTemplatePartiesId(IIcsDeclarationTemplateData from, IcsDeclarationTemplatePoco to) {
            to.DeclarantAccountId = from.DeclarantAccountId;
            to.RepresentativeAccountId = from.RepresentativeAccountId;
            to.ConsigneeAccountId = from.ConsigneeAccountId;
            to.ConsignorAccountId = from.ConsignorAccountId;
            to.CarrierAccountId = from.CarrierAccountId;
        }

        /// <summary>
        /// Deletes the Ics Declaration entry for the associated declaration ID, if it exists.
        /// </summary>
        /// <param name="declarationId">ID of the declaration of which to remove the Ics Declaration entry for, if it exists.</param>
        public void DeleteIcsDeclaration(Guid declarationId) {
            // Deletes by the primary key IcsDeclarationID. An id with no row deletes nothing and
            // raises no error.
            try {
                using (var activeDatabase = m_DatabaseProvider.GetDatabase()) {
                    using (activeDatabase.Enlist()) {

                        // Built like the delete in DeleteIcsInformationRequestDetails, with the id
                        // bound as @0.
                        var deleteDeclarationCommand = Sql.Builder
                            .Append("Delete")
                            .From("[Ics].[IcsDeclaration]")
                            .Where("[IcsDeclarationID] = @0", declarationId);

                        Logger.Debug(x => x.Message("About to perform the following query:[{0}]" +
                                                    "With args: Declaration:[{1}]",
                                                    deleteDeclarationCommand, declarationId));
                        activeDatabase.Execute(deleteDeclarationCommand);
                    }
                }
            } catch (Exception ex) {
                // The failure is logged together with the declaration id and then rethrown
                // unchanged.
                Logger.Error(x =>
                             x.Message(
                                 string.Format(
                                     "Error occurred while deleting ICS Declaration with the ID: [{0}]",
                                     declarationId)).Exception(ex));

                throw;
            }
        }

        /// <summary>
        ///     Gets the <see cref="IIcsDeclarationInformationData" /> for the supplied where clause.<br />
        /// </summary>
        /// <param name="sequoiaQuery">
        ///     <see cref="ISequoiaQuery" /> instance. The where clause may start with <c>WHERE</c>.
        /// </param>
        /// <returns>
        ///     An <see cref="IList{T}" /> of <see cref="IIcsDeclarationInformationData" /> derrived from the supplied where
        ///     clause.
        /// </returns>
        public IList<IIcsDeclarationInformationData> GetIcsDeclarations(ISequoiaQuery sequoiaQuery) {
            Logger.Debug(
                x => x.Message("Request to get Import Control System declarations using where clause [{0}] received",
                               sequoiaQuery.QueryValue));

            // Starts empty, so the method returns an empty list, never null, when no rows match.
            IList<IIcsDeclarationInformationData> result = new List<IIcsDeclarationInformationData>();

            try {
                using (var activeDatabase = m_DatabaseProvider.GetDatabase()) {
                    using (activeDatabase.Enlist()) {

                        // A clause that already starts with WHERE, in any letter case, is appended
                        // after the FROM unchanged; otherwise WHERE is inserted first. Example:
                        // "StatusCode = 5" becomes "... FROM [Ics].[IcsDeclaration] WHERE
                        // StatusCode = 5", and "where StatusCode = 5" stays as given. The select
                        // lists twelve columns; ItemData and TransportDocumentReferenceNumber are
                        // not read, so neither is set on the results.
                        string sqlCommand = sequoiaQuery.QueryValue.
                            StartsWith("WHERE", true,
                                       CultureInfo.InvariantCulture)
                                                ? string.
                                                      Format(
                                                          "SELECT [IcsDeclarationID], [LocalReferenceNumber], [MovementReferenceNumber], [StatusCode], [StatusDateTime], [ReferenceUcr], [ConsignorID],[ConsigneeID], [CarrierID], [DeclarantID], [RepresentativeID], [ModifiedByUserID] FROM [Ics].[IcsDeclaration] {0}",
                                                          sequoiaQuery.QueryValue)
                                                : string.Format(
                                                    "SELECT [IcsDeclarationID], [LocalReferenceNumber], [MovementReferenceNumber], [StatusCode], [StatusDateTime], [ReferenceUcr], [ConsignorID],[ConsigneeID], [CarrierID], [DeclarantID], [RepresentativeID], [ModifiedByUserID] FROM [Ics].[IcsDeclaration] WHERE {0}",
                                                    sequoiaQuery.QueryValue);

                        // The finished string is appended as one piece, with no parameter
                        // arguments.
                        Sql sqlClauseCommand = Sql.Builder.Append(sqlCommand);

                        // Fetch loads every matching row into memory at once, before the mapping
                        // loop starts.
                        var results = activeDatabase.Fetch<IcsDeclarationInformationPoco>(sqlClauseCommand);

                        if (results == null) {
                            return result;
                        }

                        // Each row is copied field by field into a new
                        // IcsDeclarationInformationData, keeping the order in which the database
                        // returned the rows.
                        foreach (var item in results) {
                            IIcsDeclarationInformationData itemResult = new IcsDeclarationInformationData();
                            itemResult.IcsDeclarationId = item.IcsDeclarationId;
                            itemResult.LocalReferenceNumber = item.LocalReferenceNumber;
                            itemResult.MovementReferenceNumber = item.MovementReferenceNumber;
                            itemResult.StatusDateTime = item.StatusDateTime;
                            itemResult.StatusCode = item.StatusCode;
                            itemResult.ReferenceUcr = item.ReferenceUcr;
                            itemResult.ConsigneeId = item.ConsigneeId;
                            itemResult.ConsignorId = item.ConsignorId;
                            itemResult.CarrierId = item.CarrierId;
                            itemResult.DeclarantId = item.DeclarantId;
                            itemResult.RepresentativeId = item.RepresentativeId;
                            itemResult.ModifiedByUserId = item.ModifiedByUserId;

                            result.Add(itemResult);
                        }
                    }
                }
            } catch (Exception ex) {
                // Logs the clause that failed, so the exact query text is recorded before the
                // exception is rethrown.
                Logger.Error(
                    x =>
                    x.
                        Message(
                            "Exception occurred while fetching Import Control System Declarations using where clause [{0}]",
                            sequoiaQuery.QueryValue).
                        Exception(ex));
                throw;
            }

            return result;
        }

        /// <summary>
        /// Returns the Ics Declaration Template entry matching the supplied natural key, or <c>null</c> if not found.
        /// </summary>
        /// <param name="naturalKey">Name of the Ics Declaration Template entry as the natural key.</param>
        /// <returns>The entry, or <c>null</c> if not found.</returns>
        public IIcsDeclarationTemplateData GetIcsDeclarationTemplateByNaturalKey(string naturalKey) {
            // Returns null when no template has that name, otherwise a template built from the
            // row.
            using (IDatabase activeDatabase = m_DatabaseProvider.GetDatabase()) {
                Logger.Debug(x => x.Message("Invoking database to get an ICS declaration template by Name: [{0}]",
                                            naturalKey));

                var result = activeDatabase.FirstOrDefault<IcsDeclarationTemplatePoco>(
                    "Where Name = @0", naturalKey);

                if (result == null) {
                    Logger.Debug(
                        x =>
                        x.Message("Database did not return an ICS declaration template for Name: [{0}]",
                                  naturalKey));
                    return null;
                }

                // The row id is not copied; only the name, description, five party account ids and
                // ModifiedBy are.
                var templateToReturn = new IcsDeclarationTemplateData {
                    Name = result.Name,
                    Description = result.Description,
                    ConsignorAccountId = result.ConsignorAccountId,
                    ConsigneeAccountId = result.ConsigneeAccountId,
                    CarrierAccountId = result.CarrierAccountId,
                    DeclarantAccountId = result.DeclarantAccountId,
                    RepresentativeAccountId = result.RepresentativeAccountId,
                    ModifiedBy = result.ModifiedBy
                };

                // HouseData is read as JSON into SerializableTemplateHouseData. The stored text
                // "null" yields null, and the template is then returned with HouseData as its
                // constructor left it.
                var templateHouseDataList = JsonConvert.DeserializeObject<List<SerializableTemplateHouseData>>(result.HouseData);
                if (templateHouseDataList == null) {
                    return templateToReturn;
                }

                // A new list is filled one house at a time, copying BuyerId, SellerId and
                // HouseNumber. An empty JSON array gives an empty list, not null.
                templateToReturn.HouseData = new List<IIcsDeclarationTemplateHouseData>();
                foreach (var templateHouseData in templateHouseDataList) {
                    var houseItemToAdd = new IcsDeclarationTemplateHouseData {
                        BuyerId = templateHouseData.BuyerId,
                        SellerId = templateHouseData.SellerId,
                        HouseNumber = templateHouseData.HouseNumber,
                    };

                    templateToReturn.HouseData.Add(houseItemToAdd);
                }

                return templateToReturn;
            }
        }

        /// <summary>
        /// Deletes the specified Ics Declaration Template entry by name.
        /// </summary>
        /// <param name="templateName">Name of the Ics Declaration Template entry to remove</param>
        public void DeleteIcsDeclarationTemplate(string templateName) {
            // Deletes by name without the Enlist scope that the other two deletes use. A name with
            // no template deletes nothing and raises no error.
            try {
                using (var activeDatabase = m_DatabaseProvider.GetDatabase()) {

                    var deleteTemplateCommand = Sql.Builder
                        .Append("Delete")
                        .From("[Ics].[IcsDeclarationTemplate]")
                        .Where("[Name] = @0", templateName);

                    Logger.Debug(x => x.Message("About to perform the following query:[{0}]" +
                                                "With args: Template :[{1}]",
                                                deleteTemplateCommand, templateName));
                    activeDatabase.Execute(deleteTemplateCommand);
                }
            } catch (Exception ex) {
                // Logs the template name and then rethrows, matching the other two deletes.
                Logger.Error(x =>
                             x.Message(
                                 string.Format(
                                     "Error occurred while deleting ICS Declaration template with the Name: [{0}]",
                                     templateName)).Exception(ex));

                throw;
            }
        }
    }
}
