/*
 * Stores and reads CTC records by mapping contract data objects to and from PetaPoco poco classes.
 * The records are movements, declarations, arrivals, unloading remarks, declaration and arrival
 * templates, links between movements and other entities, and CT guarantee reports with their
 * users. Each public method asks the injected provider for its own database object inside a using
 * block, runs its lookups, inserts, updates, deletes or fetches, and disposes the object, so no
 * connection is kept between calls. Upserts share one pattern: FirstOrDefault on a natural key,
 * then either overwrite chosen columns and call Update, or build a new poco with a GuidComb id,
 * call Insert and return that id. House consignments of declarations and declaration templates are
 * stored as JSON text and rebuilt through SerializableHouseConsignment when read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.Ctc.PetaPoco.Model;
using Newtonsoft.Json;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Ctc.PetaPoco
{
    /// <summary>
    /// Holds no per-call state, only the provider reference and a static logger. Every method opens
    /// and disposes its own database object, so calls on one instance do not share a connection
    /// through this class.
    /// </summary>
    public class DataProvider : ICtcDataProvider
    {
        /// <summary>
        /// Source of database objects. It is set once in the constructor, and each method calls
        /// GetDatabase on it and disposes the result when its using block ends.
        /// </summary>
        private readonly IDatabaseProvider m_DatabaseProvider;

        /// <summary>
        /// One logger shared by all instances. Inside a static field initialiser, GetCurrentMethod
        /// returns the type's static initialiser, so DeclaringType is DataProvider and log entries
        /// are named after this class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(
            System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Stores the provider as given, without a null check. A null provider would only show up
        /// as a NullReferenceException on the first data call, when GetDatabase is invoked.
        /// </summary>
        public DataProvider(IDatabaseProvider databaseProvider)
        {
            m_DatabaseProvider = databaseProvider;
        }

        /// <summary>
        /// Treats TraderReference as the natural key of a movement: the first matching row is
        /// updated in place, otherwise a new row is inserted. Both paths return the row's
        /// CtcMovementId, which AssociateEntitiesToCtcMovement takes later. Example: two calls with
        /// reference R1 but different consignor ids leave one row holding the second consignor, and
        /// both calls return the same id.
        /// </summary>
        public Guid UpsertCtcMovementInformation(ICtcMovementData movementData)
        {
            Logger.Debug(x => x.Message("Processsing request to upsert CTC movement for trader reference [{0}]", movementData.TraderReference));
            using (var database = m_DatabaseProvider.GetDatabase())
            {
                // A bare WHERE fragment is expanded by PetaPoco into a SELECT over the poco's
                // mapped table, with @0 bound as a parameter. There is no ORDER BY, so if several
                // rows share the reference, the database decides which one comes back.
                var existingCtcMovementPoco = database.FirstOrDefault<CtcMovementPoco>("WHERE [TraderReference] = @0", movementData.TraderReference);
                if (existingCtcMovementPoco != null)
                {
                    // Only the three account ids and the two fallback fields are overwritten. The
                    // matched TraderReference and the existing CtcMovementId are kept, so the id
                    // handed out on the first insert stays stable across later upserts.
                    existingCtcMovementPoco.ConsignorAccountId = movementData.ConsignorAccountId;
                    existingCtcMovementPoco.ConsigneeAccountId = movementData.ConsigneeAccountId;
                    existingCtcMovementPoco.CustomerAccountId = movementData.CustomerAccountId;
                    existingCtcMovementPoco.IsFallbackProcedure = movementData.IsFallbackProcedure;
                    existingCtcMovementPoco.AssociatedFallbackProfileName = movementData.AssociatedFallbackProfileName;

                    Logger.Debug(x => x.Message("Invoking database to update existing CTC movement for trader reference [{0}]", movementData.TraderReference));
                    // Update writes the poco's mapped columns back by primary key. Any column not
                    // assigned above is written with the value just read, so it is effectively
                    // unchanged.
                    database.Update(existingCtcMovementPoco);
                    return existingCtcMovementPoco.CtcMovementId;
                }

                // The id comes from GuidComb.NewComb in code rather than from the database. It is
                // therefore known before Insert and can be returned straight after it.
                var ctcMovementPoco = new CtcMovementPoco
                    {
                        CtcMovementId = GuidComb.NewComb(),
                        TraderReference = movementData.TraderReference,
                        ConsignorAccountId = movementData.ConsignorAccountId,
                        ConsigneeAccountId = movementData.ConsigneeAccountId,
                        CustomerAccountId = movementData.CustomerAccountId,
                        IsFallbackProcedure = movementData.IsFallbackProcedure,
                        AssociatedFallbackProfileName = movementData.AssociatedFallbackProfileName
                    };

                Logger.Debug(x => x.Message("Invoking database to insert new CTC movement for trader reference [{0}]", movementData.TraderReference));
                database.Insert(ctcMovementPoco);
                return ctcMovementPoco.CtcMovementId;
            }
        }

        /// <summary>
        /// Copies every stored movement column into a new CtcMovementData. When no row has the
        /// reference, it logs and returns null instead of throwing, so callers must test the result
        /// for null.
        /// </summary>
        public ICtcMovementData GetCtcMovementByTraderReference(string traderReference)
        {
            Logger.Debug(x => x.Message("Processsing request to retrieve a CTC movement for trader reference [{0}]", traderReference));
            using (var database = m_DatabaseProvider.GetDatabase())
            {
                var ctcMovementPoco = database.FirstOrDefault<CtcMovementPoco>("WHERE [TraderReference] = @0", traderReference);
                if (ctcMovementPoco == null)
                {
                    Logger.Debug(x => x.Message("No CTC movement found matching trader reference [{0}]", traderReference));
                    return null;
                }

                return new CtcMovementData
                    {
                        ConsigneeAccountId = ctcMovementPoco.ConsigneeAccountId,
                        ConsignorAccountId = ctcMovementPoco.ConsignorAccountId,
                        CustomerAccountId = ctcMovementPoco.CustomerAccountId,
                        TraderReference = ctcMovementPoco.TraderReference,
                        CtcMovementId = ctcMovementPoco.CtcMovementId,
                        AssociatedFallbackProfileName = ctcMovementPoco.AssociatedFallbackProfileName,
                        IsFallbackProcedure = ctcMovementPoco.IsFallbackProcedure
                    };
            }
        }

        /// <summary>
        /// Finds the existing declaration by TraderReference alone, although the natural-key reader
        /// also filters on LocalReferenceNumber. An upsert with a known trader reference and a new
        /// LRN therefore overwrites the LRN on the existing row. Example: upserting T1/L1 and then
        /// T1/L2 leaves a single row T1/L2 that keeps the first id.
        /// </summary>
        public Guid UpsertCtcDeclarationInformation(ICtcDeclarationData declarationData)
        {
            Logger.Debug(
                x =>
                x.Message("Processsing request to upsert CTC declaration for trader reference [{0}] and LRN: [{1}]", declarationData.TraderReference, declarationData.LocalReferenceNumber));
            using (var database = m_DatabaseProvider.GetDatabase())
            {
                var existingCtcDeclarationPoco = database.FirstOrDefault<CtcDeclarationPoco>("WHERE [TraderReference] = @0", declarationData.TraderReference);
                if (existingCtcDeclarationPoco != null)
                {
                    // The LRN is overwritten because the row was matched on trader reference only.
                    // After this, lookups by the old trader reference and LRN pair find nothing.
                    existingCtcDeclarationPoco.LocalReferenceNumber = declarationData.LocalReferenceNumber;
                    MapDataToPocoCtcDeclarationPartiesId(declarationData, existingCtcDeclarationPoco);
                    // All house consignments are kept in one JSON text column. A null list
                    // serialises to the text null, which the reading methods turn back into null
                    // and then skip when rebuilding the list.
                    existingCtcDeclarationPoco.HouseData = JsonConvert.SerializeObject(declarationData.HouseConsignments);
                    // ModifiedBy is copied from the incoming data and not generated here, so the
                    // caller must fill it before calling.
                    existingCtcDeclarationPoco.ModifiedBy = declarationData.ModifiedBy;

                    Logger.Debug(
                        x =>
                        x.Message(
                            "Invoking database to update existing CTC declaration for trader reference [{0}] and LRN: [{1}]",
                            declarationData.TraderReference, declarationData.LocalReferenceNumber));
                    // Both paths end with the poco holding the same set of fields: LRN, the six
                    // party ids, house JSON and ModifiedBy.
                    database.Update(existingCtcDeclarationPoco);

                    return existingCtcDeclarationPoco.CtcDeclarationId;
                }
                // The initializer sets the key, LRN, house JSON and ModifiedBy. The six party ids
                // are filled by the shared mapper just after, so the insert and update paths write
                // the same party columns.
                var ctcDeclarationPoco = new CtcDeclarationPoco
                    {
                        CtcDeclarationId = GuidComb.NewComb(),
                        TraderReference = declarationData.TraderReference,
                        LocalReferenceNumber = declarationData.LocalReferenceNumber,
                        HouseData = JsonConvert.SerializeObject(declarationData.HouseConsignments),
                        ModifiedBy = declarationData.ModifiedBy
                    };
                MapDataToPocoCtcDeclarationPartiesId(declarationData, ctcDeclarationPoco);

                Logger.Debug(
                        x =>
                        x.Message(
                            "Invoking database to insert new CTC declaration for trader reference [{0}] and LRN: [{1}]",
                            declarationData.TraderReference, declarationData.LocalReferenceNumber));
                database.Insert(ctcDeclarationPoco);
                return ctcDeclarationPoco.CtcDeclarationId;
            }
        }

        public ICtcDeclarationData GetCtcDeclarationByNaturalKey(string localReference, string traderReference)
        {
            using (var database = m_DatabaseProvider.GetDatabase())
            {
                var ctcDeclarationPoco = database.FirstOrDefault<CtcDeclarationPoco>(
                    "WHERE [TraderReference] = @0 AND [LocalReferenceNumber] = @1", traderReference, localReference);
                if (ctcDeclarationPoco == null)
                {
                    return null;
                }

                // Scalar columns are copied one by one. HouseConsignments is rebuilt separately
                // below from the JSON column rather than copied.
                ICtcDeclarationData declarationData = new CtcDeclarationData();
                declarationData.CtcDeclarationId = ctcDeclarationPoco.CtcDeclarationId;
                declarationData.RepresentativeAccountId = ctcDeclarationPoco.RepresentativeAccountId;
                declarationData.TirHolderAccountId = ctcDeclarationPoco.TirHolderAccountId;
                declarationData.HolderOfTransitProcedureAccountId = ctcDeclarationPoco.HolderOfTransitProcedureAccountId;
                declarationData.ConsigneeAccountId = ctcDeclarationPoco.ConsigneeAccountId;
                declarationData.ConsignorAccountId = ctcDeclarationPoco.ConsignorAccountId;
                declarationData.CarrierAccountId = ctcDeclarationPoco.CarrierAccountId;
                declarationData.LocalReferenceNumber = ctcDeclarationPoco.LocalReferenceNumber;
                declarationData.TraderReference = ctcDeclarationPoco.TraderReference;
                declarationData.ModifiedBy = ctcDeclarationPoco.ModifiedBy;

                // HouseData holds the JSON written by UpsertCtcDeclarationInformation. If a null
                // list was saved, the text null deserialises to null and the data is returned with
                // HouseConsignments left as the CtcDeclarationData constructor set it.
                List<SerializableHouseConsignment> deserializeObject = JsonConvert.DeserializeObject<List<SerializableHouseConsignment>>(ctcDeclarationPoco.HouseData);
                if (deserializeObject == null)
                {
                    return declarationData;
                }

                // A new list replaces whatever the constructor set. Each stored element is
                // converted by ToDeclarationHouseData and added in stored order, so an empty JSON
                // array gives an empty list.
                declarationData.HouseConsignments = new List<ICtcDeclarationHouseData>();
                foreach (SerializableHouseConsignment serializable in deserializeObject)
                {
                    declarationData.HouseConsignments.Add(serializable.ToDeclarationHouseData());
                }

                return declarationData;
            }
        }

        /// <summary>
        /// Uses the same mapping as GetCtcDeclarationByNaturalKey but filters on trader reference
        /// only. This matches the key that UpsertCtcDeclarationInformation looks up by. With no
        /// ORDER BY, if several rows share the reference, FirstOrDefault returns whichever row the
        /// database yields first.
        /// </summary>
        public ICtcDeclarationData GetCtcDeclarationByTraderReference(string traderReference)
        {
            using (var database = m_DatabaseProvider.GetDatabase())
            {
                var ctcDeclarationPoco = database.FirstOrDefault<CtcDeclarationPoco>(
                    "WHERE [TraderReference] = @0", traderReference);
                if (ctcDeclarationPoco == null)
                {
                    return null;
                }

                ICtcDeclarationData declarationData = new CtcDeclarationData();
                declarationData.CtcDeclarationId = ctcDeclarationPoco.CtcDeclarationId;
                declarationData.RepresentativeAccountId = ctcDeclarationPoco.RepresentativeAccountId;
                declarationData.TirHolderAccountId = ctcDeclarationPoco.TirHolderAccountId;
                declarationData.HolderOfTransitProcedureAccountId = ctcDeclarationPoco.HolderOfTransitProcedureAccountId;
                declarationData.ConsigneeAccountId = ctcDeclarationPoco.ConsigneeAccountId;
                declarationData.ConsignorAccountId = ctcDeclarationPoco.ConsignorAccountId;
                declarationData.CarrierAccountId = ctcDeclarationPoco.CarrierAccountId;
                declarationData.LocalReferenceNumber = ctcDeclarationPoco.LocalReferenceNumber;
                declarationData.TraderReference = ctcDeclarationPoco.TraderReference;
                declarationData.ModifiedBy = ctcDeclarationPoco.ModifiedBy;

                List<SerializableHouseConsignment> deserializeObject = JsonConvert.DeserializeObject<List<SerializableHouseConsignment>>(ctcDeclarationPoco.HouseData);
                if (deserializeObject == null)
                {
                    return declarationData;
                }

                declarationData.HouseConsignments = new List<ICtcDeclarationHouseData>();
                foreach (SerializableHouseConsignment serializable in deserializeObject)
                {
                    declarationData.HouseConsignments.Add(serializable.ToDeclarationHouseData());
                }

                return declarationData;
            }
        }

        /// <summary>
        /// Inserts one CtcMovementLinkedEntities row per list item. Each row gets a fresh id and
        /// the given movement id, and any CtcMovementLinkedEntityId on the input items is ignored.
        /// Nothing here checks for existing links, so associating the same declaration twice writes
        /// two rows unless a database constraint rejects the second. An empty list inserts nothing.
        /// </summary>
        public void AssociateEntitiesToCtcMovement(Guid ctcMovementId, IList<ICtcMovementLinkedEntityData> entitiesToAssociate)
        {
            using (var database = m_DatabaseProvider.GetDatabase())
            {
                foreach (ICtcMovementLinkedEntityData ctcMovementLinkedEntityData in entitiesToAssociate)
                {
                    Logger.Debug(x => x.Message("Processing request to insert a new entry into [System].[CtcMovementLinkedEntities] for CtcMovementID: [{0}] and CdsDeclarationID: [{1}]", ctcMovementId, ctcMovementLinkedEntityData.CdsDeclarationId));
                    // Inserts run one after another on a single database object with no
                    // transaction opened in this method. If one insert fails, the exception ends
                    // the loop and rows already inserted are not rolled back here.
                    database.Insert(new CtcMovementLinkedEntitiesPoco
                    {
                        CtcMovementLinkedEntitiesId = GuidComb.NewComb(),
                        CtcMovementId = ctcMovementId,
                        CdsDeclarationId = ctcMovementLinkedEntityData.CdsDeclarationId,
                        JobHeaderId = ctcMovementLinkedEntityData.JobHeaderId,
                        ShipmentId = ctcMovementLinkedEntityData.ShipmentId,
                        ConsolidationId = ctcMovementLinkedEntityData.ConsolidationId,
                        AgentInventoryId = ctcMovementLinkedEntityData.AgentInventoryId,
                        LocalReferenceNumber = ctcMovementLinkedEntityData.LocalReferenceNumber,
                        CdsOleDeclarationId = ctcMovementLinkedEntityData.CdsOleDeclarationId
                    });
                }
            }
        }

        /// <summary>
        /// Deletes link rows whose primary keys are the CtcMovementLinkedEntityId values of the
        /// given items. The items must therefore carry those ids, as the ones returned by
        /// GetEntitiesAssociatedToCtcMovement do.
        /// </summary>
        public void DisassociateEntitiesFromCtcMovement(Guid ctcMovementId, IList<ICtcMovementLinkedEntityData> entitiesToDissociate)
        {
            using (var database = m_DatabaseProvider.GetDatabase())
            {
                // The two string pieces are joined without a space. That works only because the
                // first piece ends in a bracketed name, which SQL Server accepts as a token
                // boundary before WHERE.
                const string sql =
                    "DELETE FROM [System].[CtcMovementLinkedEntities]" +
                    "WHERE CtcMovementLinkedEntitiesID IN (@0)";
                Logger.Debug(x => x.Message("Invoking database to delete associated CTC movement linked entities"));
                // PetaPoco expands an enumerable argument into one parameter per element. For
                // three items, IN (@0) becomes a list of three bound parameters, each holding one
                // linked-entity id.
                database.Execute(sql, entitiesToDissociate.Select(x => x.CtcMovementLinkedEntityId));
            }
        }

        /// <summary>
        /// Reads the linked-entity view for one movement and maps each row to
        /// CtcMovementLinkedEntityData. Package count and gross weight are filled from one of two
        /// sources described below. Returns an empty list when the movement has no links.
        /// </summary>
        public IList<ICtcMovementLinkedEntityData> GetEntitiesAssociatedToCtcMovement(Guid ctcMovementId)
        {
            using (var database = m_DatabaseProvider.GetDatabase())
            {
                // The view rather than the base link table is read because it supplies the extra
                // reference columns copied below: Type, job, shipment, consolidation, MRN, LRN and
                // UCR.
                var sql = Sql.Builder.Select("*")
                    .From("[System].[CtcMovementLinkedEntitiesView]")
                    .Where("[CtcMovementID] = @0", ctcMovementId);

                Logger.Debug(x => x.Message("Invoking database to fetch CTC movement linked entities associated to CTC Movement ID: [{0}]", ctcMovementId));
                var linkedEntities = database.Fetch<CtcMovementLinkedEntitiesViewPoco>(sql);
                Logger.Debug(x => x.Message("Database returned [{0}] results", linkedEntities.Count));

                return linkedEntities.Select(x =>
                {
                    var entityData = new CtcMovementLinkedEntityData
                    {
                        CtcMovementLinkedEntityId = x.CtcMovementLinkedEntitiesId,
                        CdsDeclarationId = x.CdsDeclarationId,
                        JobHeaderId = x.JobHeaderId,
                        ShipmentId = x.ShipmentId,
                        ConsolidationId = x.ConsolidationId,
                        AgentInventoryId = x.AgentInventoryId,
                        Type = x.Type,
                        JobReference = x.JobReference,
                        MovementReferenceNumber = x.MovementReferenceNumber,
                        ShipmentReference = x.ShipmentReference,
                        ConsolidationReference = x.ConsolidationReference,
                        LocalReferenceNumber = x.LocalReferenceNumber,
                        DeclarationUcr = x.DeclarationUcr,
                        CdsOleDeclarationId = x.CdsOleDeclarationId
                    };

                    // Declaration header JSON, when present, supplies TotalPackages and GrossMass.
                    // Null or empty text skips this block and leaves both values at their
                    // defaults.
                    if (!string.IsNullOrEmpty(x.HeaderData))
                    {
                        // HeaderData must be valid JSON for CdsDeclarationData. Malformed text
                        // throws here, which aborts the Select and fails the whole call rather
                        // than just the one row.
                        var headerData = JsonConvert.DeserializeObject<CdsDeclarationData>(x.HeaderData);
                        entityData.Packages = headerData.TotalPackages;
                        entityData.GrossWeight = headerData.GrossMass;
                    }

                    // An agent inventory link takes precedence because this block runs after the
                    // header block and overwrites both values. Example: a row whose header shows
                    // 10 packages and whose AgentInventoryPiecesExpected is 12 is returned with
                    // Packages 12.
                    if (x.AgentInventoryId.HasValue)
                    {
                        entityData.GrossWeight = x.AgentInventoryGrossWeight;
                        entityData.Packages = x.AgentInventoryPiecesExpected;
                    }

                    return entityData;
                }).Cast<ICtcMovementLinkedEntityData>().ToList();
            }
        }

        /// <summary>
        /// Removes every link row belonging to any movement with the given trader reference, using
        /// a join to Ctc.CtcMovement. The movement rows themselves are kept. A reference with no
        /// movement or no links deletes nothing and raises no error.
        /// </summary>
        public void DisassociateAllEntitiesFromCtcMovement(string traderReference)
        {
            using (var database = m_DatabaseProvider.GetDatabase())
            {
                // The pieces are joined without spaces. Each boundary falls next to a bracketed
                // name, which SQL Server treats as a token break. A new piece that starts or ends
                // with a bare keyword would need an explicit space.
                const string sql =
                    "DELETE [System].[CtcMovementLinkedEntities]" +
                    "FROM [System].[CtcMovementLinkedEntities]" +
                    "INNER JOIN [Ctc].[CtcMovement] on [Ctc].[CtcMovement].[CtcMovementID] = [System].[CtcMovementLinkedEntities].[CtcMovementID]" +
                    "WHERE [Ctc].[CtcMovement].[TraderReference] = @0";
                Logger.Debug(x => x.Message("Invoking database to delete associated with CTC movement linked entities"));
                database.Execute(sql, traderReference);
            }
        }

        /// <summary>
        /// Deletes the declaration matching both trader reference and LRN, inside the scope
        /// returned by Enlist. No matching row is not an error. Any exception is logged with both
        /// keys and rethrown with a bare throw, so its original stack trace is kept.
        /// </summary>
        public void DeleteCtcDeclaration(string localReferenceNumber, string traderReferenceNumber)
        {
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    // PetaPoco's From and Where add the FROM and WHERE keywords, giving Delete
                    // FROM [Ctc].[CtcDeclaration] WHERE ... with both keys bound as parameters.
                    // Note that traderReferenceNumber is @0 and localReferenceNumber is @1.
                    var deleteDeclarationCommand =
                        Sql.Builder
                        .Append("Delete")
                        .From("[Ctc].[CtcDeclaration]")
                        .Where("[TraderReference] = @0 AND [LocalReferenceNumber] = @1", traderReferenceNumber, localReferenceNumber);

                    // The SQL property holds placeholders only, so the key values are logged
                    // alongside it so the statement can be reconstructed.
                    Logger.Debug(x => x.Message("About to perform the following query:[{0}], With args: LocalReferenceNumber:[{1}], Trader Reference:[{2}]",
                        deleteDeclarationCommand.SQL,
                        localReferenceNumber, traderReferenceNumber));

                    database.Execute(deleteDeclarationCommand);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Error occurred while deleting Ctc declaration with LRN: [{0}], Trader Reference:[{1}]", localReferenceNumber, traderReferenceNumber)
                    .Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Declaration templates are keyed by Name. An existing template is overwritten with new
        /// party ids, house JSON and ModifiedBy; otherwise a new one is inserted. Nothing is
        /// returned, so a caller that needs the id must read it back with
        /// GetCtcDeclarationTemplateByNaturalKey.
        /// </summary>
        public void UpsertCtcDeclarationTemplate(ICtcDeclarationTemplateData declarationTemplateDataToSave)
        {
            Logger.Debug(x => x.Message("Processsing request to save CTC declaration template for name matching [{0}]", declarationTemplateDataToSave.Name));
            using (var database = m_DatabaseProvider.GetDatabase())
            {

                var existingCtcDeclarationPoco = database.FirstOrDefault<CtcDeclarationTemplatePoco>("WHERE [Name] = @0", declarationTemplateDataToSave.Name);
                if (existingCtcDeclarationPoco != null)
                {
                    Logger.Debug(x => x.Message("Found existing CTC declaration template for name matching [{0}]. Updating existing template", declarationTemplateDataToSave.Name));
                    // Assigning Name the value it was just matched on leaves it unchanged. A
                    // template cannot be renamed through this method, because a new name finds no
                    // row and inserts a second template instead.
                    existingCtcDeclarationPoco.Name = declarationTemplateDataToSave.Name;
                    MapDataToPocoCtcDeclarationTemplatePartiesId(declarationTemplateDataToSave, existingCtcDeclarationPoco);
                    existingCtcDeclarationPoco.HouseData = JsonConvert.SerializeObject(declarationTemplateDataToSave.HouseConsignments);
                    existingCtcDeclarationPoco.ModifiedBy = declarationTemplateDataToSave.ModifiedBy;

                    database.Update(existingCtcDeclarationPoco);
                    return;
                }

                var newCtcDeclaration = new CtcDeclarationTemplatePoco
                    {
                        CtcDeclarationTemplateId = GuidComb.NewComb(),
                        Name = declarationTemplateDataToSave.Name,
                        HouseData = JsonConvert.SerializeObject(declarationTemplateDataToSave.HouseConsignments),
                        ModifiedBy = declarationTemplateDataToSave.ModifiedBy
                    };
                // The party ids are applied through the same mapper as the update path, after the
                // initializer, so both paths write identical party columns.
                MapDataToPocoCtcDeclarationTemplatePartiesId(declarationTemplateDataToSave, newCtcDeclaration);

                Logger.Debug(x => x.Message("Invoking database to insert new CTC declaration template for for name matching [{0}]", declarationTemplateDataToSave.Name));
                database.Insert(newCtcDeclaration);
            }
        }

        /// <summary>
        /// Follows the same Name-keyed upsert as declaration templates. Arrival templates carry
        /// only the destination trader and economic operator ids plus ModifiedBy, and have no house
        /// data. Nothing is returned.
        /// </summary>
        public void UpsertCtcArrivalTemplate(ICtcArrivalTemplateData arrivalTemplateDataToSave)
        {
            Logger.Debug(x => x.Message("Processsing request to save CTC arrival template for name matching [{0}]", arrivalTemplateDataToSave.Name));
            using (var database = m_DatabaseProvider.GetDatabase())
            {

                var existingCtcArrivalPoco = database.FirstOrDefault<CtcArrivalTemplatePoco>("WHERE [Name] = @0", arrivalTemplateDataToSave.Name);
                if (existingCtcArrivalPoco != null)
                {
                    Logger.Debug(x => x.Message("Found existing CTC arrival template for name matching [{0}]. Updating existing template", arrivalTemplateDataToSave.Name));
                    existingCtcArrivalPoco.Name = arrivalTemplateDataToSave.Name;
                    MapDataToPocoCtcArrivalTemplatePartiesId(arrivalTemplateDataToSave, existingCtcArrivalPoco);
                    existingCtcArrivalPoco.ModifiedBy = arrivalTemplateDataToSave.ModifiedBy;

                    database.Update(existingCtcArrivalPoco);
                    return;
                }

                var newCtcDeclaration = new CtcArrivalTemplatePoco
                    {
                        CtcArrivalTemplateId = GuidComb.NewComb(),
                        Name = arrivalTemplateDataToSave.Name,
                        ModifiedBy = arrivalTemplateDataToSave.ModifiedBy
                    };
                MapDataToPocoCtcArrivalTemplatePartiesId(arrivalTemplateDataToSave, newCtcDeclaration);

                Logger.Debug(x => x.Message("Invoking database to insert new CTC arrival template for for name matching [{0}]", arrivalTemplateDataToSave.Name));
                database.Insert(newCtcDeclaration);
            }
        }

        /// <summary>
        /// Returns null when no template has the name. Otherwise it copies the stored columns and
        /// rebuilds house consignments from JSON, as the declaration readers do. The try sits
        /// inside the using, so the database object is disposed even when the error is logged and
        /// rethrown.
        /// </summary>
        public ICtcDeclarationTemplateData GetCtcDeclarationTemplateByNaturalKey(string naturalKey)
        {
            using (var database = m_DatabaseProvider.GetDatabase())
            {
                try
                {
                    var ctcDeclarationPoco = database.FirstOrDefault<CtcDeclarationTemplatePoco>("WHERE [Name] = @0", naturalKey);
                    if (ctcDeclarationPoco == null)
                    {
                        return null;
                    }

                    ICtcDeclarationTemplateData declarationtemplateData = new CtcDeclarationTemplateData
                        {
                            Name = ctcDeclarationPoco.Name,
                            ModifiedBy = ctcDeclarationPoco.ModifiedBy,
                            CarrierAccountId = ctcDeclarationPoco.CarrierAccountId,
                            ConsigneeAccountId = ctcDeclarationPoco.ConsigneeAccountId,
                            ConsignorAccountId = ctcDeclarationPoco.ConsignorAccountId,
                            TirHolderAccountId = ctcDeclarationPoco.TirHolderAccountId,
                            HolderOfTransitProcedureAccountId = ctcDeclarationPoco.HolderOfTransitProcedureAccountId,
                            RepresentativeAccountId = ctcDeclarationPoco.RepresentativeAccountId,
                            CtcDeclarationTemplateId = ctcDeclarationPoco.CtcDeclarationTemplateId
                        };

                    // The text null stored for a null list deserialises to null. That returns the
                    // template with HouseConsignments as the CtcDeclarationTemplateData
                    // constructor left it; otherwise a fresh list is filled in stored order.
                    List<SerializableHouseConsignment> deserializeObject = JsonConvert.DeserializeObject<List<SerializableHouseConsignment>>(ctcDeclarationPoco.HouseData);
                    if (deserializeObject == null)
                    {
                        return declarationtemplateData;
                    }

                    declarationtemplateData.HouseConsignments = new List<ICtcDeclarationHouseData>();
                    foreach (SerializableHouseConsignment serializable in deserializeObject)
                    {
                        declarationtemplateData.HouseConsignments.Add(serializable.ToDeclarationHouseData());
                    }

                    return declarationtemplateData;
                }
                catch (Exception e)
                {
                    Logger.Error(x => x.Message("Unexpected error occurred deleting a CTC declaration template. See error logs").Exception(e));
                    throw;
                }
            }
        }

        /// <summary>
        /// Deletes every template row with the given name inside the scope returned by Enlist. No
        /// match is silent, and failures are logged with the name and rethrown.
        /// </summary>
        public void DeleteCtcDeclarationTemplate(string templateName)
        {
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    var deleteDeclarationCommand =
                        Sql.Builder
                        .Append("Delete")
                        .From("[Ctc].[CtcDeclarationTemplate]")
                        .Where("[Name] = @0", templateName);

                    Logger.Debug(x => x.Message("About to execute the following query:[{0}], With args: Template name:[{1}]",
                        deleteDeclarationCommand.SQL,
                        templateName));

                    database.Execute(deleteDeclarationCommand);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Error occurred while deleting Ctc declaration template with Name: [{0}]", templateName)
                    .Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Runs a caller-supplied filter against Ctc.CtcDeclaration and returns the id, trader
        /// reference and LRN of each match. The filter text goes into the SQL exactly as given, so
        /// it must be valid T-SQL over that table's columns. QueryValue must not be null, because
        /// both the log call and StartsWith read it.
        /// </summary>
        public IList<ICtcDeclarationInformationData> GetCtcDeclarationInformationDataList(ISequoiaQuery sequoiaQuery)
        {
            Logger.Debug(x => x.Message("Request to get CTC Declaration Information List using where clause [{0}] received", sequoiaQuery.QueryValue));

            IList<ICtcDeclarationInformationData> ctcDeclarationInformationList = new List<ICtcDeclarationInformationData>();

            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    // Accepts the filter with or without a leading WHERE, compared
                    // case-insensitively. Example: [TraderReference] = 'T1' becomes ... FROM
                    // [Ctc].[CtcDeclaration] WHERE [TraderReference] = 'T1', while text already
                    // starting with where is appended unchanged.
                    string sql = sequoiaQuery.QueryValue.StartsWith("WHERE", StringComparison.OrdinalIgnoreCase)
                                     ? $"SELECT [CtcDeclarationID], [TraderReference], [LocalReferenceNumber] FROM [Ctc].[CtcDeclaration] {sequoiaQuery.QueryValue}"
                                     : $"SELECT [CtcDeclarationID], [TraderReference], [LocalReferenceNumber] FROM [Ctc].[CtcDeclaration] WHERE {sequoiaQuery.QueryValue}";

                    var sqlBuilder = Sql.Builder.Append(sql);
                    // Only three columns are selected, so the other poco properties stay at their
                    // defaults. Only those three are copied into each information object below.
                    List<CtcDeclarationPoco> ctcDeclarationPocos = database.Fetch<CtcDeclarationPoco>(sqlBuilder);

                    // If Fetch yields null, the empty list created above is returned. A query with
                    // no matches leads to the same empty result through the loop.
                    if (ctcDeclarationPocos == null)
                    {
                        return ctcDeclarationInformationList;
                    }

                    foreach (CtcDeclarationPoco ctcDeclarationPoco in ctcDeclarationPocos)
                    {
                        ICtcDeclarationInformationData ctcDeclarationInformationData = new CtcDeclarationInformationData();
                        ctcDeclarationInformationData.CtcDeclarationId = ctcDeclarationPoco.CtcDeclarationId;
                        ctcDeclarationInformationData.TraderReferenceNumber = ctcDeclarationPoco.TraderReference;
                        ctcDeclarationInformationData.LocalReferenceNumber = ctcDeclarationPoco.LocalReferenceNumber;
                        ctcDeclarationInformationList.Add(ctcDeclarationInformationData);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Exception occurred while fetching CTC Declaration Information List using where clause [{0}]", sequoiaQuery.QueryValue)
                    .Exception(ex));
                throw;
            }

            return ctcDeclarationInformationList;
        }

        /// <summary>
        /// Matches an existing arrival by MRN alone. On a match only DestinationTraderId,
        /// ModifiedBy and ModifiedOn change, and the stored TraderReference is kept even if the
        /// incoming one differs. GetCtcArrival, by contrast, requires both to match. Both paths
        /// return CtcArrivalId.
        /// </summary>
        public Guid UpsertCtcArrivalInformation(ICtcArrivalData arrivalData)
        {
            Logger.Debug(
                x =>
                x.Message("Processsing request to upsert CTC declaration for trader reference [{0}] and MRN: [{1}]", arrivalData.TraderReference, arrivalData.MovementReferenceNumber));
            using (var database = m_DatabaseProvider.GetDatabase())
            {
                var existingCtcArrival = database.FirstOrDefault<CtcArrivalPoco>("WHERE [MovementReferenceNumber] = @0", arrivalData.MovementReferenceNumber);
                if (existingCtcArrival != null)
                {
                    existingCtcArrival.DestinationTraderId = arrivalData.DestinationTraderId;
                    existingCtcArrival.ModifiedBy = arrivalData.ModifiedBy;
                    existingCtcArrival.ModifiedOn = arrivalData.ModifiedOn;

                    Logger.Debug(
                        x => x.Message("Invoking database to update existing CTC arrival for MRN: [{0}]", arrivalData.MovementReferenceNumber));
                    database.Update(existingCtcArrival);

                    return existingCtcArrival.CtcArrivalId;
                }
                var ctcArrivalPoco = new CtcArrivalPoco
                    {
                        CtcArrivalId = GuidComb.NewComb(),
                        TraderReference = arrivalData.TraderReference,
                        MovementReferenceNumber = arrivalData.MovementReferenceNumber,
                        DestinationTraderId = arrivalData.DestinationTraderId,
                        ModifiedBy = arrivalData.ModifiedBy,
                        ModifiedOn = arrivalData.ModifiedOn
                    };

                Logger.Debug(
                        x => x.Message("Invoking database to insert new CTC arrival for MRN: [{0}]", arrivalData.MovementReferenceNumber));
                database.Insert(ctcArrivalPoco);
                return ctcArrivalPoco.CtcArrivalId;
            }
        }

        /// <summary>
        /// Finds the arrival by trader reference and MRN together. Only the id, destination trader
        /// and ModifiedBy are copied; MRN, TraderReference and ModifiedOn stay at the
        /// CtcArrivalData defaults. Returns null when no row matches.
        /// </summary>
        public ICtcArrivalData GetCtcArrival(string movementReferenceNumber, string traderReference)
        {
            using (var database = m_DatabaseProvider.GetDatabase())
            {
                var arrivalPoco = database.FirstOrDefault<CtcArrivalPoco>(
                    "WHERE [TraderReference] = @0 AND [MovementReferenceNumber] = @1", traderReference, movementReferenceNumber);

                if (arrivalPoco == null)
                {
                    return null;
                }

                ICtcArrivalData arrivalData = new CtcArrivalData();
                arrivalData.CtcArrivalId = arrivalPoco.CtcArrivalId;
                arrivalData.DestinationTraderId = arrivalPoco.DestinationTraderId;
                arrivalData.ModifiedBy = arrivalPoco.ModifiedBy;
                return arrivalData;
            }
        }

        #region Helpers

        /// <summary>
        /// Copies the six party account ids from template data to the poco. Both the insert and
        /// update paths of UpsertCtcDeclarationTemplate use it, so they write the same columns.
        /// </summary>
        private void MapDataToPocoCtcDeclarationTemplatePartiesId(ICtcDeclarationTemplateData from, CtcDeclarationTemplatePoco to)
        {
            to.HolderOfTransitProcedureAccountId = from.HolderOfTransitProcedureAccountId;
            to.RepresentativeAccountId = from.RepresentativeAccountId;
            to.TirHolderAccountId = from.TirHolderAccountId;
            to.ConsigneeAccountId = from.ConsigneeAccountId;
            to.ConsignorAccountId = from.ConsignorAccountId;
            to.CarrierAccountId = from.CarrierAccountId;
        }

        /// <summary>
        /// Copies the two arrival template party ids. Name and ModifiedBy are set by
        /// UpsertCtcArrivalTemplate itself.
        /// </summary>
        private void MapDataToPocoCtcArrivalTemplatePartiesId(ICtcArrivalTemplateData from, CtcArrivalTemplatePoco to)
        {
            to.DestinationTraderId = from.DestinationTraderId;
            to.EconomicOperatorId = from.EconomicOperatorId;
        }

        /// <summary>
        /// Declaration counterpart of the template mapper. It writes the same six party ids onto
        /// whichever poco it is given, new or just fetched, before Insert or Update.
        /// </summary>
        private static void MapDataToPocoCtcDeclarationPartiesId(ICtcDeclarationData declarationData, CtcDeclarationPoco existing)
        {
            existing.HolderOfTransitProcedureAccountId = declarationData.HolderOfTransitProcedureAccountId;
            existing.RepresentativeAccountId = declarationData.RepresentativeAccountId;
            existing.TirHolderAccountId = declarationData.TirHolderAccountId;
            existing.ConsigneeAccountId = declarationData.ConsigneeAccountId;
            existing.ConsignorAccountId = declarationData.ConsignorAccountId;
            existing.CarrierAccountId = declarationData.CarrierAccountId;
        }

        /// <summary>
        /// Parameters come as trader reference then MRN, the reverse of GetCtcArrival and
        /// DeleteCtcUnloadingRemarks, so positional callers must match this order. Deletes rows
        /// matching both keys, treats no match as silent, and logs and rethrows errors.
        /// </summary>
        public void DeleteCtcArrival(string traderReference, string movementReferenceNumber)
        {
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    var deleteDeclarationCommand =
                        Sql.Builder
                        .Append("Delete")
                        .From("[Ctc].[CtcArrival]")
                        .Where("[TraderReference] = @0 AND [MovementReferenceNumber] = @1", traderReference, movementReferenceNumber);

                    Logger.Debug(x => x.Message("About to perform the following query:[{0}], With args: MovementReferenceNumber:[{1}], Trader Reference:[{2}]",
                        deleteDeclarationCommand.SQL,
                        movementReferenceNumber, traderReference));

                    database.Execute(deleteDeclarationCommand);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Error occurred while deleting Ctc arrival with MRN: [{0}], Trader Reference:[{1}]", movementReferenceNumber, traderReference)
                    .Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Uses the same MRN-keyed upsert as arrivals, on the unloading remarks table. A matched
        /// row gets a new destination trader, ModifiedOn and ModifiedBy, and keeps its
        /// TraderReference. Otherwise a row is inserted with a fresh id, and CtcUnloadingRemarksId
        /// is returned in both cases.
        /// </summary>
        public Guid UpsertCtcUnloadingRemarks(ICtcUnloadingRemarksData unloadingRemarksData)
        {
            Logger.Debug(
                x =>
                x.Message("Processsing request to upsert CTC Unloading Remarks for trader reference [{0}] and MRN: [{1}]", unloadingRemarksData.TraderReference, unloadingRemarksData.MovementReferenceNumber));
            using (var database = m_DatabaseProvider.GetDatabase())
            {
                var existingCtcArrival = database.FirstOrDefault<CtcUnloadingRemarksPoco>("WHERE [MovementReferenceNumber] = @0", unloadingRemarksData.MovementReferenceNumber);
                if (existingCtcArrival != null)
                {
                    existingCtcArrival.DestinationTraderId = unloadingRemarksData.DestinationTraderId;
                    existingCtcArrival.ModifiedOn = unloadingRemarksData.ModifiedOn;
                    existingCtcArrival.ModifiedBy = unloadingRemarksData.ModifiedBy;

                    Logger.Debug(
                        x => x.Message("Invoking database to update existing CTC unloading remarksfor trader reference [{0}] and MRN: [{1}]", unloadingRemarksData.TraderReference, unloadingRemarksData.MovementReferenceNumber));
                    database.Update(existingCtcArrival);

                    return existingCtcArrival.CtcUnloadingRemarksId;
                }
                var unloadingRemarksPoco = new CtcUnloadingRemarksPoco
                    {
                        CtcUnloadingRemarksId = GuidComb.NewComb(),
                        MovementReferenceNumber = unloadingRemarksData.MovementReferenceNumber,
                        TraderReference = unloadingRemarksData.TraderReference,
                        DestinationTraderId = unloadingRemarksData.DestinationTraderId,
                        ModifiedOn = unloadingRemarksData.ModifiedOn,
                        ModifiedBy = unloadingRemarksData.ModifiedBy
                    };

                Logger.Debug(
                        x => x.Message("Invoking database to insert new CTC arrival for MRN: [{0}]", unloadingRemarksData.MovementReferenceNumber));
                database.Insert(unloadingRemarksPoco);
                return unloadingRemarksPoco.CtcUnloadingRemarksId;
            }
        }

        /// <summary>
        /// Unlike GetCtcArrival, this copies every stored field, including both keys and
        /// ModifiedOn. Returns null when no row matches both trader reference and MRN.
        /// </summary>
        public ICtcUnloadingRemarksData GetCtcUnloadingRemarks(string movementReferenceNumber, string traderReference)
        {
            using (var database = m_DatabaseProvider.GetDatabase())
            {
                var unloadingRemarksPoco = database.FirstOrDefault<CtcUnloadingRemarksPoco>(
                    "WHERE [TraderReference] = @0 AND [MovementReferenceNumber] = @1", traderReference, movementReferenceNumber);

                if (unloadingRemarksPoco == null)
                {
                    return null;
                }

                ICtcUnloadingRemarksData unloadingRemarksData = new CtcUnloadingRemarksData();
                unloadingRemarksData.CtcUnloadingRemarksId = unloadingRemarksPoco.CtcUnloadingRemarksId;
                unloadingRemarksData.MovementReferenceNumber = unloadingRemarksPoco.MovementReferenceNumber;
                unloadingRemarksData.DestinationTraderId = unloadingRemarksPoco.DestinationTraderId;
                unloadingRemarksData.ModifiedOn = unloadingRemarksPoco.ModifiedOn;
                unloadingRemarksData.ModifiedBy = unloadingRemarksPoco.ModifiedBy;
                unloadingRemarksData.TraderReference = unloadingRemarksPoco.TraderReference;
                return unloadingRemarksData;
            }
        }

        public void DeleteCtcUnloadingRemarks(string movementReferenceNumber, string traderReference)
        {
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    var deleteUnloadingRemarksCommand =
                        Sql.Builder
                        .Append("Delete")
                        .From("[Ctc].[CtcUnloadingRemarks]")
                        .Where("[TraderReference] = @0 AND [MovementReferenceNumber] = @1", traderReference, movementReferenceNumber);

                    Logger.Debug(x => x.Message("About to perform the following query:[{0}], With args: MovementReferenceNumber:[{1}], Trader Reference:[{2}]",
                        deleteUnloadingRemarksCommand.SQL,
                        movementReferenceNumber, traderReference));

                    database.Execute(deleteUnloadingRemarksCommand);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Error occurred while deleting Ctc unloading remarks with MRN: [{0}], Trader Reference:[{1}]", movementReferenceNumber, traderReference)
                    .Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Returns null when no arrival template has the name; otherwise it returns a copy of all
        /// five stored fields. The try sits inside the using, so the database object is disposed
        /// before an error is rethrown.
        /// </summary>
        public ICtcArrivalTemplateData GetCtcArrivalTemplateByNaturalKey(string naturalKey)
        {
            using (var database = m_DatabaseProvider.GetDatabase())
            {
                try
                {
                    var ctcArrivalPoco = database.FirstOrDefault<CtcArrivalTemplatePoco>("WHERE [Name] = @0", naturalKey);
                    if (ctcArrivalPoco == null)
                    {
                        return null;
                    }

                    ICtcArrivalTemplateData arrivalTemplateData = new CtcArrivalTemplateData
                        {
                            DestinationTraderId = ctcArrivalPoco.DestinationTraderId,
                            EconomicOperatorId = ctcArrivalPoco.EconomicOperatorId,
                            CtcArrivalTemplateId = ctcArrivalPoco.CtcArrivalTemplateId,
                            Name = ctcArrivalPoco.Name,
                            ModifiedBy = ctcArrivalPoco.ModifiedBy
                        };

                    return arrivalTemplateData;
                }
                catch (Exception e)
                {
                    Logger.Error(x => x.Message("Unexpected error occurred getting a CTC arrival template by natural key. See error logs").Exception(e));
                    throw;
                }
            }
        }

        /// <summary>
        /// Deletes every arrival template row with the given name inside the scope returned by
        /// Enlist. No match is silent, and failures are logged with the name and rethrown.
        /// </summary>
        public void DeleteCtcArrivalTemplate(string templateName)
        {
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    var deleteArrivalCommand =
                        Sql.Builder
                        .Append("Delete")
                        .From("[Ctc].[CtcArrivalTemplate]")
                        .Where("[Name] = @0", templateName);

                    Logger.Debug(x => x.Message("About to execute the following query:[{0}], With args: Template name:[{1}]",
                        deleteArrivalCommand.SQL,
                        templateName));

                    database.Execute(deleteArrivalCommand);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Error occurred while deleting Ctc arrival template with name: [{0}]", templateName)
                    .Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Movement counterpart of the declaration information list, with the same optional-WHERE
        /// handling. It selects the id, trader reference and fallback flag from Ctc.CtcMovement, so
        /// the same rules on filter text and non-null QueryValue apply.
        /// </summary>
        public IList<ICtcMovementInformationData> GetCtcMovementInformationDataList(ISequoiaQuery sequoiaQuery)
        {
            Logger.Debug(x => x.Message("Request to get CTC Movement Information List using where clause [{0}] received", sequoiaQuery.QueryValue));

            IList<ICtcMovementInformationData> ctcMovementInformationList = new List<ICtcMovementInformationData>();

            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    string sql = sequoiaQuery.QueryValue.StartsWith("WHERE", StringComparison.OrdinalIgnoreCase)
                                     ? $"SELECT [CtcMovementID], [TraderReference], [IsFallbackProcedure] FROM [Ctc].[CtcMovement] {sequoiaQuery.QueryValue}"
                                     : $"SELECT [CtcMovementID], [TraderReference], [IsFallbackProcedure] FROM [Ctc].[CtcMovement] WHERE {sequoiaQuery.QueryValue}";

                    var sqlBuilder = Sql.Builder.Append(sql);
                    // Only the three selected columns are populated on each poco, and exactly
                    // those three are copied into each information object.
                    List<CtcMovementPoco> ctcDeclarationPocos = database.Fetch<CtcMovementPoco>(sqlBuilder);

                    if (ctcDeclarationPocos == null)
                    {
                        return ctcMovementInformationList;
                    }

                    foreach (CtcMovementPoco ctcDeclarationPoco in ctcDeclarationPocos)
                    {
                        ICtcMovementInformationData ctcMovementInformationData = new CtcMovementInformationData();
                        ctcMovementInformationData.CtcMovementId = ctcDeclarationPoco.CtcMovementId;
                        ctcMovementInformationData.TraderReferenceNumber = ctcDeclarationPoco.TraderReference;
                        ctcMovementInformationData.IsFallbackProcedure = ctcDeclarationPoco.IsFallbackProcedure;
                        ctcMovementInformationList.Add(ctcMovementInformationData);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Exception occurred while fetching CTC Declaration Information List using where clause [{0}]", sequoiaQuery.QueryValue)
                    .Exception(ex));
                throw;
            }

            return ctcMovementInformationList;
        }

        /// <summary>
        /// Upserts a guarantee report keyed by ReportId. On a match, the location, completion
        /// percentage, HeliosNotifiedComplete, LastUpdatedAt and ProcessAttempts are overwritten
        /// with the incoming values, so a caller tracking attempts must pass the already
        /// incremented count. Returns CtcCtGuaranteeReportId, not ReportId.
        /// </summary>
        public Guid UpsertCtcCtGuaranteeReport(ICtcCtGuaranteeReportData ctcCtGuaranteeReportData)
        {
            Logger.Debug(
                x =>
                x.Message("Processsing request to upsert CTC CtGuaranteeReport for ReportID [{0}]", ctcCtGuaranteeReportData.ReportId));

            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    // The lookup and the following Update or Insert run as separate statements on
                    // the same database object, with no transaction opened in this method.
                    var existingCtcCtGuaranteeReport = database.FirstOrDefault<CtcCtGuaranteeReportPoco>("WHERE [ReportId] = @0", ctcCtGuaranteeReportData.ReportId);
                    if (existingCtcCtGuaranteeReport != null)
                    {
                        existingCtcCtGuaranteeReport.ReportLocation = ctcCtGuaranteeReportData.ReportLocation;
                        existingCtcCtGuaranteeReport.CompletionPercentage = ctcCtGuaranteeReportData.CompletionPercentage;
                        existingCtcCtGuaranteeReport.HeliosNotifiedComplete = ctcCtGuaranteeReportData.HeliosNotifiedComplete;
                        existingCtcCtGuaranteeReport.LastUpdatedAt = ctcCtGuaranteeReportData.LastUpdatedAt;
                        existingCtcCtGuaranteeReport.ProcessAttempts = ctcCtGuaranteeReportData.ProcessAttempts;

                        Logger.Debug(
                            x => x.Message("Invoking database to update existing CTC CtGuaranteeReport for ReportID [{0}]", ctcCtGuaranteeReportData.ReportId));
                        database.Update(existingCtcCtGuaranteeReport);

                        return existingCtcCtGuaranteeReport.CtcCtGuaranteeReportId;
                    }

                    var ctcCtGuaranteePoco = new CtcCtGuaranteeReportPoco
                        {
                            CtcCtGuaranteeReportId = GuidComb.NewComb(),
                            ReportId = ctcCtGuaranteeReportData.ReportId,
                            ReportLocation = ctcCtGuaranteeReportData.ReportLocation,
                            CompletionPercentage = ctcCtGuaranteeReportData.CompletionPercentage,
                            HeliosNotifiedComplete = ctcCtGuaranteeReportData.HeliosNotifiedComplete,
                            LastUpdatedAt = ctcCtGuaranteeReportData.LastUpdatedAt,
                            ProcessAttempts = ctcCtGuaranteeReportData.ProcessAttempts
                        };

                    Logger.Debug(
                        x => x.Message("Invoking database to insert new CTC CtGuaranteeReport for ReportID [{0}]", ctcCtGuaranteeReportData.ReportId));
                    database.Insert(ctcCtGuaranteePoco);

                    return ctcCtGuaranteePoco.CtcCtGuaranteeReportId;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Error occurred while inserting new CTC CtGuaranteeReport for ReportID [{0}]", ctcCtGuaranteeReportData.ReportId).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Looks the report up by ReportId and copies all seven fields into a new data object.
        /// Returns null when absent, and logs and rethrows on failure.
        /// </summary>
        public ICtcCtGuaranteeReportData GetCtGuaranteeReport(Guid reportId)
        {
            Logger.Debug(x => x.Message("Processing request to fetch CtGuaranteeReport ReportId [{0}]", reportId));
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    var ctCtGuaranteeReportPoco = database.FirstOrDefault<CtcCtGuaranteeReportPoco>("WHERE [ReportId] = @0", reportId);

                    if (ctCtGuaranteeReportPoco == null)
                    {
                        return null;
                    }

                    return new CtcCtGuaranteeReportData
                        {
                            CtcCtGuaranteeReportId = ctCtGuaranteeReportPoco.CtcCtGuaranteeReportId,
                            ReportId = ctCtGuaranteeReportPoco.ReportId,
                            ReportLocation = ctCtGuaranteeReportPoco.ReportLocation,
                            CompletionPercentage = ctCtGuaranteeReportPoco.CompletionPercentage,
                            HeliosNotifiedComplete = ctCtGuaranteeReportPoco.HeliosNotifiedComplete,
                            LastUpdatedAt = ctCtGuaranteeReportPoco.LastUpdatedAt,
                            ProcessAttempts = ctCtGuaranteeReportPoco.ProcessAttempts
                        };
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Error occurred while fetch CtGuaranteeReport ReportId [{0}]", reportId).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Inserts a user link only if the pair of report id and user id is absent. An existing
        /// pair is left untouched, including its ConversationId, and nothing is returned. Calling
        /// twice with the same pair therefore inserts once.
        /// </summary>
        public void CreateCtcCtGuaranteeReportUser(ICtcCtGuaranteeReportUserData ctcCtGuaranteeReportUserData)
        {
            Logger.Debug(x => x.Message("Processsing request to upsert CtGuaranteeReportUser for Userid [{0}] CtGuaranteeReportId [{1}]", ctcCtGuaranteeReportUserData.UserId, ctcCtGuaranteeReportUserData.CtcCtGuaranteeReportId));
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    // CtcCtGuaranteeReportId is the internal row id returned by
                    // UpsertCtcCtGuaranteeReport, not the external ReportId.
                    var ctGuaranteeReportUser = database.FirstOrDefault<CtcCtGuaranteeReportUserPoco>("WHERE [CtcCtGuaranteeReportID] = @0 AND [UserID] = @1", ctcCtGuaranteeReportUserData.CtcCtGuaranteeReportId, ctcCtGuaranteeReportUserData.UserId);

                    if (ctGuaranteeReportUser == null)
                    {
                        var newCtcCtGuaranteeReportUserPoco = new CtcCtGuaranteeReportUserPoco
                        {
                            CtcCtGuaranteeReportUserId = GuidComb.NewComb(),
                            CtcCtGuaranteeReportId = ctcCtGuaranteeReportUserData.CtcCtGuaranteeReportId,
                            UserId = ctcCtGuaranteeReportUserData.UserId,
                            ConversationId = ctcCtGuaranteeReportUserData.ConversationId,
                        };

                        Logger.Debug(x => x.Message("Invoking database to insert new CtGuaranteeReportUser for Userid [{0}] CtGuaranteeReportId [{1}]", ctcCtGuaranteeReportUserData.UserId, ctcCtGuaranteeReportUserData.CtcCtGuaranteeReportId));
                        database.Insert(newCtcCtGuaranteeReportUserPoco);                        
                    }                    
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Error occurred while inserting new CTC CtGuaranteeReportUser for Userid [{0}] CtGuaranteeReportId [{1}]", ctcCtGuaranteeReportUserData.UserId, ctcCtGuaranteeReportUserData.CtcCtGuaranteeReportId).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Returns every user row for one report in the order the database yields them, or an empty
        /// list when there are none.
        /// </summary>
        public IList<ICtcCtGuaranteeReportUserData> GetCtGuaranteeReportUsers(Guid ctcCtGuaranteeReportId)
        {
            Logger.Debug(x => x.Message("Processsing request to fetch all CtGuaranteeReportUsers for CtGuaranteeReportId [{0}]", ctcCtGuaranteeReportId));
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    var users = database.Fetch<CtcCtGuaranteeReportUserPoco>("WHERE [CtcCtGuaranteeReportID] = @0", ctcCtGuaranteeReportId);
                    Logger.Debug(x => x.Message("Found [{0}] CtGuaranteeReportUsers for CtGuaranteeReportId [{1}]", users.Count, ctcCtGuaranteeReportId));

                    // The explicit type arguments make Select produce the interface type, so
                    // ToList gives the IList element type the signature declares without a Cast.
                    return users.Select<CtcCtGuaranteeReportUserPoco, ICtcCtGuaranteeReportUserData>(user => new CtcCtGuaranteeReportUserData
                        {
                            CtcCtGuaranteeReportUserId = user.CtcCtGuaranteeReportUserId,
                            CtcCtGuaranteeReportId = user.CtcCtGuaranteeReportId,
                            UserId = user.UserId,
                            ConversationId = user.ConversationId
                        }).ToList();
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Error occurred while getting all CtGuaranteeReportUsers for CtGuaranteeReportId [{0}]", ctcCtGuaranteeReportId).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Deletes report rows by ReportId and logs the count that Delete returns, which is 0 when
        /// nothing matched. User rows referring to the report are not deleted by this method.
        /// </summary>
        public void DeleteCtGuaranteeReport(Guid reportId)
        {
            try
            {
                Logger.Debug(x => x.Message("Processing request to delete CT Guarantee Report with ReportId [{0}]", reportId));
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    var result = database.Delete<CtcCtGuaranteeReportPoco>("WHERE [ReportId] = @0", reportId);
                    Logger.Debug(x => x.Message("Deleted [{0}] records", result));
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Error occurred while deleting CT Guarantee Report with ReportId [{0}]", reportId).Exception(ex));
                throw;                
            }
        }

        /// <summary>
        /// Deletes one user link by its own CtcCtGuaranteeReportUserId, as returned by
        /// GetCtGuaranteeReportUsers, not by user id. The logged count is 0 when no row has that
        /// id.
        /// </summary>
        public void DeleteCtGuaranteeReportUser(Guid ctcCtGuaranteeUserId)
        {
            try
            {
                Logger.Debug(x => x.Message("Processing request to delete CT Guarantee Report User with CtcCtGuaranteeReportUserId [{0}]", ctcCtGuaranteeUserId));
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    var result = database.Delete<CtcCtGuaranteeReportUserPoco>("WHERE [CtcCtGuaranteeReportUserId] = @0", ctcCtGuaranteeUserId);
                    Logger.Debug(x => x.Message("Deleted [{0}] records", result));
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Error occurred while deleting CT Guarantee Report User with CtGuaranteeReportUserId [{0}]", ctcCtGuaranteeUserId).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Selects reports that have a HeliosNotifiedComplete time but no ReportLocation yet, with
        /// fewer than 60 process attempts. Example: a report at 59 attempts is returned, at 60 it
        /// is not, and once UpsertCtcCtGuaranteeReport stores a location it drops out. No ORDER BY
        /// is applied.
        /// </summary>
        public IList<ICtcCtGuaranteeReportData> GetIncompleteCtGuaranteeReports()
        {
            Logger.Debug(x => x.Message("Processing request to get incomplete CT guarantee reports. Invoking database"));
            using (var database = m_DatabaseProvider.GetDatabase())
            {
                var sql = Sql.Builder
                    .Select("*")
                    .From("[Ctc].[CtcCtGuaranteeReport]")
                    .Where("[HeliosNotifiedComplete] IS NOT NULL AND [ReportLocation] IS NULL AND [ProcessAttempts] < 60");

                var incompleteCtGuaranteeReportPocos = database.Fetch<CtcCtGuaranteeReportPoco>(sql);

                Logger.Debug(x => x.Message("Returning {0} results", incompleteCtGuaranteeReportPocos.Count));
                // The projection builds concrete data objects. Cast then turns them into the
                // interface type so ToList matches the declared return type.
                return incompleteCtGuaranteeReportPocos.Select(reportPoco => new CtcCtGuaranteeReportData
                    {
                        CtcCtGuaranteeReportId = reportPoco.CtcCtGuaranteeReportId,
                        CompletionPercentage = reportPoco.CompletionPercentage,
                        ProcessAttempts = reportPoco.ProcessAttempts,
                        HeliosNotifiedComplete = reportPoco.HeliosNotifiedComplete,
                        LastUpdatedAt = reportPoco.LastUpdatedAt,
                        ReportId = reportPoco.ReportId,
                        ReportLocation = reportPoco.ReportLocation
                    }).Cast<ICtcCtGuaranteeReportData>().ToList();
            }
        }

        /// <summary>
        /// Returns the earliest non-null HeliosNotifiedComplete across all reports, or null when
        /// there is none. The SQL depends on no input, so it is built before a database object is
        /// opened.
        /// </summary>
        public DateTime? GetDateOfOldestCtGuaranteeReport()
        {
            var sql = Sql.Builder
                .Select("TOP 1 [HeliosNotifiedComplete]")
                .From("[Ctc].[CtcCtGuaranteeReport]")
                .Where("[HeliosNotifiedComplete] IS NOT NULL")
                .OrderBy("[HeliosNotifiedComplete] ASC");

            Logger.Debug(x => x.Message("Invoking database to get the value of the HeliosNotifiedComplete from the oldest CT Guarantee report"));
            using (var database = m_DatabaseProvider.GetDatabase())
            {
                // TOP 1 with ascending order yields at most one value. FirstOrDefault reads it as
                // a nullable DateTime, giving null on an empty result.
                return database.FirstOrDefault<DateTime?>(sql);
            }
        }

        /// <summary>
        /// Reads the id, LRN and trader reference of one declaration by its CtcDeclarationID into
        /// an information object. Returns null when no row has that id.
        /// </summary>
        public ICtcDeclarationInformationData GetLocallyStoredCtcDeclarationDetailsById(Guid ctcDeclarationId)
        {
            Logger.Debug(x => x.Message("Processsing request GetLocallyStoredCtcDeclarationDetailsById for CtcDeclarationId [{0}]", ctcDeclarationId));

            using (var database = m_DatabaseProvider.GetDatabase())
            {
                var sql = Sql.Builder
                    .Select("[CtcDeclarationID],[LocalReferenceNumber],[TraderReference]")
                    .From("[Ctc].[CtcDeclaration]")
                    .Where("[CtcDeclarationID] = @0", ctcDeclarationId);

                // The Sql already starts with SELECT, so PetaPoco runs it as written. Poco
                // properties outside the three selected columns keep their defaults and are not
                // read.
                var ctcResults = database.FirstOrDefault<CtcDeclarationPoco>(sql);
                if (ctcResults == null)
                {
                    return null;
                }

                ICtcDeclarationInformationData declarationInformationData = new CtcDeclarationInformationData();
                declarationInformationData.CtcDeclarationId = ctcResults.CtcDeclarationId;
                declarationInformationData.TraderReferenceNumber = ctcResults.TraderReference;
                declarationInformationData.LocalReferenceNumber = ctcResults.LocalReferenceNumber;
                return declarationInformationData;
            }
        }

        #endregion Helpers
    }
}
