/*
 * Reads, writes, lists and deletes safety and security declaration rows, opening a fresh database
 * from m_DatabaseProvider inside each call and disposing it before returning. The two single
 * lookups match a row by LRN or by MRN, turn its JSON ItemData column into a list of item objects,
 * and copy the stored columns into a SafetyAndSecurityDeclarationData. The upsert also finds the
 * row by LRN, then either overwrites that row in place or inserts a new one with a generated id,
 * serialising the items back into ItemData. The list method wraps a caller-supplied clause in a
 * fixed SELECT and returns summary objects, and delete removes one row by id; both log and rethrow
 * any exception.
 */
namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;

    using CYRETIX.Common;
    using CYRETIX.Common.DataAccess.PetaPoco;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;
    using CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.Pocos;

    using global::PetaPoco;

    using Newtonsoft.Json;

    using Sequoia.Common.Domain.Entities.Query;

    /// <summary>
    ///     The data provider to manage Safety And Security declarations.
    /// </summary>
    public partial class DataProvider : ICdsDeclarationDataProvider
    {
        /// <summary>
        ///     Gets a safety and security declaration using its LRN.
        /// </summary>
        /// <param name="localReferenceNumber">
        ///     The declaration's LRN.
        /// </param>
        /// <returns>
        ///     The safety and security declaration;
        ///     null if no declaration for the reference number was found.
        /// </returns>
        public ISafetyAndSecurityDeclarationData GetSafetyAndSecurityDeclaration(string localReferenceNumber)
        {
            // Each call gets its own database and disposes it at the end of the block, so nothing
            // opened here outlives the call.
            using (var database = this.m_DatabaseProvider.GetDatabase())
            {
                Logger.Debug(x => x.Message("Invoking database to get safety and security declaration by LRN: [{0}]", localReferenceNumber));

                // PetaPoco completes the SELECT from the poco mapping and binds @0 as a parameter;
                // if several rows share the LRN only the first returned is used, and no match
                // yields null.
                var declaration =
                    database.FirstOrDefault<SafetyAndSecurityDeclarationPoco>(
                        "Where LocalReferenceNumber = @0",
                        localReferenceNumber);

                if (declaration == null)
                {
                    Logger.Debug(x => x.Message("Database did not return a safety and security declaration for LRN: [{0}]", localReferenceNumber));
                    return null;
                }

                // ItemData stores the whole item list as a JSON array. It is deserialised into the
                // concrete item class, and the column must hold an array for the Items mapping
                // below to succeed.
                var itemData = JsonConvert.DeserializeObject<List<SafetyAndSecurityDeclarationItemData>>(declaration.ItemData);

                // Items is cast element by element to the interface type and copied into a new
                // list, so the result does not share the deserialised list.
                return new SafetyAndSecurityDeclarationData
                           {
                               SafetyAndSecurityDeclarationId = declaration.SafetyAndSecurityDeclarationId,
                               LocalReferenceNumber = declaration.LocalReferenceNumber,
                               MovementReferenceNumber = declaration.MovementReferenceNumber,
                               StatusCode = declaration.StatusCode,
                               StatusDateTime = declaration.StatusDateTime,
                               CarrierId = declaration.CarrierId,
                               ConsigneeId = declaration.ConsigneeId,
                               ConsignorId = declaration.ConsignorId,
                               ConsignorName = declaration.ConsignorName,
                               ConsigneeName = declaration.ConsigneeName,
                               NotifyPartyId = declaration.NotifyPartyId,
                               PersonLodgingEnsId = declaration.PersonLodgingEnsId,
                               TraderReference = declaration.TraderReference,
                               LastSubmittingUserId = declaration.LastSubmittingUserId,
                               Items = itemData.Cast<ISafetyAndSecurityDeclarationItemData>().ToList()
                           };
            }
        }

        /// <summary>
        ///     Gets a safety and security declaration by movement reference number.
        /// </summary>
        /// <param name="movementReferenceNumber">
        ///     The declaration's MRN.
        /// </param>
        /// <returns>
        ///     The safety and security declaration;
        ///     null if no declaration for the reference number was found.
        /// </returns>
        public ISafetyAndSecurityDeclarationData GetSafetyAndSecurityDeclarationByMovementReferenceNumber(string movementReferenceNumber)
        {
            using (var database = this.m_DatabaseProvider.GetDatabase())
            {
                Logger.Debug(x => x.Message("Invoking database to get safety and security declaration by MRN: [{0}]", movementReferenceNumber));

                // Same lookup as the LRN version but keyed on the MRN column; the first matching
                // row wins and no match yields null.
                var declaration =
                    database.FirstOrDefault<SafetyAndSecurityDeclarationPoco>(
                        "Where MovementReferenceNumber = @0",
                        movementReferenceNumber);

                if (declaration == null)
                {
                    Logger.Debug(x => x.Message("Database did not return a safety and security declaration for MRN: [{0}]", movementReferenceNumber));
                    return null;
                }

                // Items are rebuilt from the JSON column exactly as in the LRN lookup.
                var itemData = JsonConvert.DeserializeObject<List<SafetyAndSecurityDeclarationItemData>>(declaration.ItemData);

                return new SafetyAndSecurityDeclarationData
                           {
                               SafetyAndSecurityDeclarationId = declaration.SafetyAndSecurityDeclarationId,
                               LocalReferenceNumber = declaration.LocalReferenceNumber,
                               MovementReferenceNumber = declaration.MovementReferenceNumber,
                               StatusCode = declaration.StatusCode,
                               StatusDateTime = declaration.StatusDateTime,
                               CarrierId = declaration.CarrierId,
                               ConsigneeId = declaration.ConsigneeId,
                               ConsignorId = declaration.ConsignorId,
                               ConsignorName = declaration.ConsignorName,
                               ConsigneeName = declaration.ConsigneeName,
                               TraderReference = declaration.TraderReference,
                               NotifyPartyId = declaration.NotifyPartyId,
                               PersonLodgingEnsId = declaration.PersonLodgingEnsId,
                               LastSubmittingUserId = declaration.LastSubmittingUserId,
                               Items = itemData.Cast<ISafetyAndSecurityDeclarationItemData>().ToList()
                           };
            }
        }

        /// <summary>
        ///     Upserts a declaration into the repository.
        /// </summary>
        /// <param name="declarationData">
        ///     The declaration data.
        /// </param>
        /// <returns>
        ///     The declaration's id.
        /// </returns>
        public Guid UpsertSafetyAndSecurityDeclaration(ISafetyAndSecurityDeclarationData declarationData)
        {
            // Logged before any database is opened, so the request shows up even if opening fails.
            Logger.Debug(x => x.Message("Processsing request to upsert safety and security declaration for LRN: [{0}]", declarationData.LocalReferenceNumber));

            using (var database = this.m_DatabaseProvider.GetDatabase())
            {
                // The LRN decides between update and insert: a declaration whose LRN is already
                // stored overwrites that row instead of creating a second one.
                var existingDeclaration =
                    database.FirstOrDefault<SafetyAndSecurityDeclarationPoco>(
                        "WHERE [LocalReferenceNumber] = @0",
                        declarationData.LocalReferenceNumber);

                if (existingDeclaration != null)
                {
                    // On update the id, LRN and CreatedOn keep their stored values; every other
                    // field below is replaced, including by nulls from the input.
                    existingDeclaration.StatusCode = declarationData.StatusCode;
                    existingDeclaration.StatusDateTime = declarationData.StatusDateTime;
                    existingDeclaration.MovementReferenceNumber = declarationData.MovementReferenceNumber;
                    existingDeclaration.ConsigneeId = declarationData.ConsigneeId;
                    existingDeclaration.ConsignorId = declarationData.ConsignorId;
                    existingDeclaration.NotifyPartyId = declarationData.NotifyPartyId;
                    existingDeclaration.PersonLodgingEnsId = declarationData.PersonLodgingEnsId;
                    existingDeclaration.CarrierId = declarationData.CarrierId;
                    existingDeclaration.ConsignorName = declarationData.ConsignorName;
                    existingDeclaration.ConsigneeName = declarationData.ConsigneeName;
                    existingDeclaration.TraderReference = declarationData.TraderReference;
                    // The submitting user is only replaced when the input carries one, so a null
                    // keeps the stored user; the insert path below copies the nullable value as
                    // is.
                    if (declarationData.LastSubmittingUserId.HasValue)
                    {
                        existingDeclaration.LastSubmittingUserId = declarationData.LastSubmittingUserId.Value;
                    }

                    // The whole item list is re-serialised, replacing the stored JSON rather than
                    // merging with it; a null Items list is written as the JSON text null.
                    existingDeclaration.ItemData = JsonConvert.SerializeObject(declarationData.Items);
                    Logger.Debug(x => x.Message("Invoking database to update existing safety and security declaration for LRN: [{0}]", declarationData.LocalReferenceNumber));

                    // Update writes the poco's columns back to the row found above, matched by its
                    // mapped key.
                    database.Update(existingDeclaration);
                    // Returns the id already on the stored row, so repeated upserts of one LRN
                    // keep returning the same id.
                    return existingDeclaration.SafetyAndSecurityDeclarationId;
                }

                // A new row gets its id from GuidComb.NewComb rather than from the caller, and
                // CreatedOn is taken from the input only here on insert.
                var newDeclaration = new SafetyAndSecurityDeclarationPoco
                                         {
                                             SafetyAndSecurityDeclarationId = GuidComb.NewComb(), 
                                             LocalReferenceNumber = declarationData.LocalReferenceNumber, 
                                             StatusCode = declarationData.StatusCode, 
                                             StatusDateTime = declarationData.StatusDateTime, 
                                             MovementReferenceNumber = declarationData.MovementReferenceNumber, 
                                             ConsigneeId = declarationData.ConsigneeId, 
                                             ConsignorId = declarationData.ConsignorId, 
                                             NotifyPartyId = declarationData.NotifyPartyId, 
                                             PersonLodgingEnsId = declarationData.PersonLodgingEnsId, 
                                             CarrierId = declarationData.CarrierId,
                                             ConsignorName = declarationData.ConsignorName,
                                             ConsigneeName = declarationData.ConsigneeName,
                                             TraderReference = declarationData.TraderReference,
                                             CreatedOn = declarationData.CreatedOn,
                                             LastSubmittingUserId = declarationData.LastSubmittingUserId, 
                                             ItemData = JsonConvert.SerializeObject(declarationData.Items)
                                         };

                Logger.Debug(x => x.Message("Invoking database to insert new safety and security declaration for LRN: [{0}]", declarationData.LocalReferenceNumber));

                // After the insert the generated id is returned, so callers can tell which row was
                // created.
                database.Insert(newDeclaration);
                return newDeclaration.SafetyAndSecurityDeclarationId;
            }
        }

        /// <summary>
        /// Returns a collection of all Safety And Security Declarations that conform to queryWhere 
        /// </summary>
        /// <param name="sequoiaQuery">The where parameters for querying database</param>
        /// <returns>A list of Safety And Security Declarations that matches the where query specified</returns>
        public IList<ISafetyAndSecurityDeclarationData> GetSafetyAndSecurityDeclarations(ISequoiaQuery sequoiaQuery)
        {
            // QueryValue is used as SQL text, not as parameters, so it must already be a valid
            // clause over the declaration table's columns.
            Logger.Debug(x => x.Message("Request to get Safety And Security Declarations using where clause [{0}] received", sequoiaQuery.QueryValue));

            var queryResults = new List<ISafetyAndSecurityDeclarationData>();

            try
            {
                // The clause is checked for a leading WHERE ignoring case. For example "where
                // StatusCode = 'A'" is appended as is, while "StatusCode = 'A'" gets " WHERE " put
                // in front. The Enlist scope is disposed before the database because nested usings
                // unwind inner first.
                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    // Add the 'Where' keyword if the clause lacks it
                    var query = sequoiaQuery.QueryValue.StartsWith("WHERE", true, CultureInfo.InvariantCulture)
                                    ? string.Format("SELECT [SafetyAndSecurityDeclarationID], "
                                                    + "[LocalReferenceNumber], "
                                                    + "[MovementReferenceNumber], "
                                                    + "[StatusCode], "
                                                    + "[StatusDateTime], "
                                                    + "[ConsigneeName], "
                                                    + "[ConsignorName], "
                                                    + "[TraderReference] "
                                                    + "FROM [SafetyAndSecurity].[SafetyAndSecurityDeclaration] {0}",
                                                    sequoiaQuery.QueryValue)
                                    : string.Format("SELECT [SafetyAndSecurityDeclarationID], "
                                                    + "[LocalReferenceNumber], "
                                                    + "[MovementReferenceNumber], "
                                                    + "[StatusCode], "
                                                    + "[StatusDateTime], "
                                                    + "[ConsigneeName], "
                                                    + "[ConsignorName], "
                                                    + "[TraderReference] "
                                                    + "FROM [SafetyAndSecurity].[SafetyAndSecurityDeclaration] WHERE {0}",
                                                    sequoiaQuery.QueryValue);

                    // Perform query
                    var declarationPocos =
                        database.Fetch<SafetyAndSecurityDeclarationPoco>(
                            Sql.Builder.Append(query));

                    // Guards a null fetch result so callers always get a list, empty when nothing
                    // matches.
                    if (declarationPocos == null)
                    {
                        return queryResults;
                    }

                    // Only the eight selected columns are copied. Party ids, items and the
                    // submitting user are not set, so these results are summaries and not full
                    // declarations.
                    foreach (var sasPoco in declarationPocos)
                    {
                        ISafetyAndSecurityDeclarationData data = new SafetyAndSecurityDeclarationData();
                        data.SafetyAndSecurityDeclarationId = sasPoco.SafetyAndSecurityDeclarationId;
                        data.LocalReferenceNumber = sasPoco.LocalReferenceNumber;
                        data.MovementReferenceNumber = sasPoco.MovementReferenceNumber;
                        data.StatusDateTime = sasPoco.StatusDateTime;
                        data.StatusCode = sasPoco.StatusCode;
                        data.ConsignorName = sasPoco.ConsignorName;
                        data.ConsigneeName = sasPoco.ConsigneeName;
                        data.TraderReference = sasPoco.TraderReference;

                        queryResults.Add(data);
                    }
                }
            }
            catch (Exception ex)
            {
                // The clause is logged with the exception, and the bare throw rethrows it with its
                // original stack trace.
                Logger.Error(x => x.Message("Exception occurred while fetching Safety And Security Declarations using where clause [{0}]", sequoiaQuery.QueryValue).Exception(ex));
                throw;
            }

            // Rows come back in whatever order the server returns for the given clause, since the
            // fixed part of the SELECT adds no ORDER BY.
            return queryResults;
        }

        /// <summary>
        /// Deletes a Safety And Security Declaration from Safety And Security Schema for the given ID
        /// </summary>
        /// <param name="declarationId">The ID of the Safety And Security Declaration to be deleted</param>
        public void DeleteSafetyAndSecurityDeclaration(Guid declarationId)
        {
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    // Builds a DELETE ... FROM ... WHERE with the id bound as @0. An id with no
                    // row deletes nothing, and the affected count from Execute is not checked, so
                    // no error is raised.
                    var deleteDeclarationCommand = Sql.Builder.Append("Delete")
                                                               .From("[SafetyAndSecurity].[SafetyAndSecurityDeclaration]")
                                                               .Where("[SafetyAndSecurityDeclarationID] = @0", declarationId);

                    // The Sql object and the id are logged before execution so a failing delete
                    // can be matched to its command.
                    Logger.Debug(x => x.Message("About to perform the following query:[{0}]" + "With args: Declaration:[{1}]", deleteDeclarationCommand, declarationId));

                    database.Execute(deleteDeclarationCommand);
                }
            }
            catch (Exception ex)
            {
                // The id is logged with the exception before it is rethrown unchanged to the
                // caller.
                Logger.Error(x => x.Message(string.Format("Error occurred while deleting Safety And Security Declaration with the ID: [{0}]", declarationId)).Exception(ex));
                throw;
            }
        }
    }
}
