/*
 * Reads and writes consignment security declarations and their child rows through PetaPoco. Each
 * internal entry point opens its own database from the provider, works inside the scope from
 * db.Enlist(), and logs then rethrows any failure. A declaration is stored as one
 * ConsignmentSecurityDeclaration row, plus CsdRegulatedAgent rows told apart by AgentType, plus
 * ConsignmentSecurityDeclarationScreeningMethod rows. Saving copies matching properties with
 * ValueInjecter and sets the differently named columns by hand. Updating deletes and re-inserts
 * every child row instead of merging them. Reading rebuilds the same shape in private data
 * classes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.Transportation.PetaPoco.Domain;
using Omu.ValueInjecter;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Transportation.PetaPoco
{
    internal class ConsignmentSecurityDeclarationImpl
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Gives a new database for each call; the class holds no connection between calls.
        /// </summary>
        private readonly IDatabaseProvider m_DatabaseProvider;
        public ConsignmentSecurityDeclarationImpl(IDatabaseProvider databaseProvider)
        {
            m_DatabaseProvider = databaseProvider;
        }

        /// <summary>
        /// Deletes only the parent declaration row. An id that matches no row raises no error here,
        /// because the count from Execute is ignored.
        /// </summary>
        internal void DeleteConsignmentSecurityDeclaration(Guid consignmentSecurityDeclarationId)
        {
            try
            {
                Logger.Debug(x => x.Message("About to delete CSD with ID: [{0}]", consignmentSecurityDeclarationId));
                using (var db = m_DatabaseProvider.GetDatabase())
                using (db.Enlist())
                    db.Execute("DELETE FROM Transportation.ConsignmentSecurityDeclaration WHERE ConsignmentSecurityDeclarationID = @0", consignmentSecurityDeclarationId);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occured whilst trying to delete CSD from database").Exception(ex));
                // throw; keeps the original exception and stack trace, so callers see the database
                // error itself after it has been logged.
                throw;
            }
        }

        /// <summary>
        /// Inserts a new declaration with its agents and screening methods. The declaration id
        /// comes from the input, and every child row references it.
        /// </summary>
        internal void CreateCsdRecord(IConsignmentSecurityDeclarationData csdToCreate)
        {
            try
            {
                using (var db = m_DatabaseProvider.GetDatabase())
                using (db.Enlist())
                    CreateNewRecord(db, csdToCreate);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Failed to create Consignment Security Declaration with ID [{0}]", csdToCreate.ConsignmentSecurityDeclarationId).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Updates only an existing declaration. If no row has the id, it throws
        /// InvalidOperationException, which the catch below logs and rethrows; it never inserts a
        /// new row.
        /// </summary>
        internal void UpdateCsdRecord(IConsignmentSecurityDeclarationData csdToUpdate)
        {
            try
            {
                using (var db = m_DatabaseProvider.GetDatabase())
                using (db.Enlist())
                {
                    // The row is loaded first so that InjectFrom in UpdateRecord overwrites a full
                    // record, leaving any column without a matching input property as stored.
                    var existingCsd = db.SingleOrDefault<ConsignmentSecurityDeclarationPoco>("WHERE [ConsignmentSecurityDeclarationID] = @0", csdToUpdate.ConsignmentSecurityDeclarationId);
                    if (existingCsd == null)
                        throw new InvalidOperationException(string.Format("No Consignment Security Declaration found with ID [{0}]", csdToUpdate.ConsignmentSecurityDeclarationId));
                    UpdateRecord(db, existingCsd, csdToUpdate);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Failed to update Consignment Security Declaration with ID [{0}]", csdToUpdate.ConsignmentSecurityDeclarationId).Exception(ex));
                throw;
            }
        }

        private void UpdateRecord(IDatabase database, ConsignmentSecurityDeclarationPoco existingRecord, IConsignmentSecurityDeclarationData csdToSave)
        {
            Logger.Debug(x => x.Message("Updating Consignment Security Declaration record with ID [{0}]", csdToSave.ConsignmentSecurityDeclarationId));
            // InjectFrom copies only properties whose names and types match. Contents and
            // SpecialHandlingCodeId have other names on the input, so they are set by hand
            // afterwards.
            existingRecord.InjectFrom(csdToSave);
            existingRecord.Contents = csdToSave.ContentsOfConsignment;
            existingRecord.SpecialHandlingCodeId = csdToSave.SecurityStatusId;
            database.Update(existingRecord);
            // Children are rebuilt from the input. Agents or methods dropped from the input
            // disappear, and every child gets a new id. The delete must come before the two
            // Maintain calls, or the old child rows would remain beside the new ones.
            RemoveExistingSubordinateRecords(database, csdToSave.ConsignmentSecurityDeclarationId);
            MaintainRegulatedAgents(database, csdToSave);
            MaintainScreeningMethods(database, csdToSave);
        }

        private void RemoveExistingSubordinateRecords(IDatabase database, Guid consignmentSecurityDeclarationId)
        {
            Logger.Debug(x => x.Message("Deleting all ConsignmentSecurityDeclarationScreeningMethod records related to CSD with ID [{0}]", consignmentSecurityDeclarationId));
            // Both child tables are cleared by declaration id, so a declaration with no children
            // simply deletes nothing.
            database.Execute("DELETE FROM Transportation.ConsignmentSecurityDeclarationScreeningMethod WHERE ConsignmentSecurityDeclarationID = @0", consignmentSecurityDeclarationId);
            Logger.Debug(x => x.Message("Deleting all CsdRegulatedAgent records related to CSD with ID [{0}]", consignmentSecurityDeclarationId));
            database.Execute("DELETE FROM Transportation.CsdRegulatedAgent WHERE ConsignmentSecurityDeclarationID = @0", consignmentSecurityDeclarationId);
        }

        private void CreateNewRecord(IDatabase database, IConsignmentSecurityDeclarationData csdToSave)
        {
            Logger.Debug(x => x.Message("Creating a new Consignment Security Declaration record with ID [{0}]", csdToSave.ConsignmentSecurityDeclarationId));
            var poco = new ConsignmentSecurityDeclarationPoco();
            poco.InjectFrom(csdToSave);
            poco.Contents = csdToSave.ContentsOfConsignment;
            poco.SpecialHandlingCodeId = csdToSave.SecurityStatusId;
            // The parent is inserted before its children, so the child rows written next refer to
            // a declaration that already exists in this database session.
            database.Insert(poco);
            MaintainRegulatedAgents(database, csdToSave);
            MaintainScreeningMethods(database, csdToSave);
        }

        private void MaintainScreeningMethods(IDatabase database, IConsignmentSecurityDeclarationData parentCsd)
        {
            // Writes one row per screening method in list order; an empty list writes none.
            foreach (var screeningMethod in parentCsd.ScreeningMethods)
            {
                var poco = new ConsignmentSecurityDeclarationScreeningMethodPoco();
                poco.InjectFrom(screeningMethod);
                // A fresh comb guid replaces whatever id InjectFrom copied, so ids from the input
                // are never reused for screening method rows.
                poco.ConsignmentSecurityDeclarationScreeningMethodId = GuidComb.NewComb();
                // Set after InjectFrom so the row always points at this declaration, whatever the
                // input item carried.
                poco.ConsignmentSecurityDeclarationId = parentCsd.ConsignmentSecurityDeclarationId;
                Logger.Debug(x => x.Message("Creating new ConsignmentSecurityDeclarationScreeningMethod record with ID [{0}]", poco.ConsignmentSecurityDeclarationScreeningMethodId));
                database.Insert(poco);
            }
        }

        /// <summary>
        /// Each agent becomes a CsdRegulatedAgent row tagged by AgentType, and a null slot writes
        /// nothing. Example: an issuing agent, no received-from agent and two other agents give
        /// three rows typed IssuingAgent, OtherAgent, OtherAgent.
        /// </summary>
        private void MaintainRegulatedAgents(IDatabase database, IConsignmentSecurityDeclarationData parentCsd)
        {
            if (parentCsd.RegulatedAgent != null)
                InsertRegulatedAgent(parentCsd.RegulatedAgent, AgentType.IssuingAgent, parentCsd, database);
            if (parentCsd.ReceivedFromRegulatedAgent != null)
                InsertRegulatedAgent(parentCsd.ReceivedFromRegulatedAgent, AgentType.ReceivedFromAgent, parentCsd, database);
            if (parentCsd.OtherRegulatedAgents != null)
            {
                foreach (var otherRegulatedAgent in parentCsd.OtherRegulatedAgents)
                {
                    InsertRegulatedAgent(otherRegulatedAgent, AgentType.OtherAgent, parentCsd, database);
                }
            }
        }

        private void InsertRegulatedAgent(IRegulatedAgentData regulatedAgentData, AgentType agentType, IConsignmentSecurityDeclarationData parentCsd, IDatabase database)
        {
            var poco = new CsdRegulatedAgentPoco();
            poco.InjectFrom(regulatedAgentData);
            // A new key is generated for each save, so an agent's key changes every time the
            // declaration is updated.
            poco.CsdRegulatedAgentId = GuidComb.NewComb();
            poco.ConsignmentSecurityDeclarationId = parentCsd.ConsignmentSecurityDeclarationId;
            // Set by hand because the row's DisplayOrder is nullable (MapRegulatedAgentData reads
            // it with .Value). InjectFrom matches on type as well as name, so it would not copy
            // the int.
            poco.DisplayOrder = regulatedAgentData.DisplayOrder;
            // Stored as the enum's int value; MapRegulatedAgents compares against the same casts
            // when reading rows back.
            poco.AgentType = (int)agentType;
            Logger.Debug(x => x.Message("Creating new CsdRegulatedAgent record with ID [{0}]", poco.CsdRegulatedAgentId));
            database.Insert(poco);
        }

        /// <summary>
        /// Returns null when no row has the key. Otherwise it returns the declaration with its
        /// agents and screening methods filled in.
        /// </summary>
        internal IConsignmentSecurityDeclarationData GetConsignmentSecurityDeclaration(Guid primaryKey)
        {
            try
            {
                using (var db = m_DatabaseProvider.GetDatabase())
                using (db.Enlist())
                {
                    var csdRecord = db.SingleOrDefault<ConsignmentSecurityDeclarationPoco>("WHERE [ConsignmentSecurityDeclarationID] = @0", primaryKey);
                    if (csdRecord == null) return null;
                    // The private data class starts with empty lists, which the two Map methods
                    // below append to.
                    IConsignmentSecurityDeclarationData d = new ConsignmentSecurityDeclarationData();
                    d.InjectFrom(csdRecord);
                    // This is the reverse of the hand mapping in CreateNewRecord and UpdateRecord:
                    // SpecialHandlingCodeId is read back as SecurityStatusId, and Contents as
                    // ContentsOfConsignment.
                    d.SecurityStatusId = csdRecord.SpecialHandlingCodeId;
                    d.ContentsOfConsignment = csdRecord.Contents;
                    MapRegulatedAgents(db, d);
                    MapScreeningMethods(db, d);
                    return d;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Failed to retrieve Consignment Security Declaration with ID [{0}]", primaryKey).Exception(ex));
                throw;
            }
        }

        private void MapScreeningMethods(IDatabase database, IConsignmentSecurityDeclarationData csdData)
        {
            // The query has no ORDER BY, so rows come in the database's order; DisplayOrder is
            // what carries the intended order.
            var screeningMethods = database.Fetch<ConsignmentSecurityDeclarationScreeningMethodPoco>("WHERE [ConsignmentSecurityDeclarationID] = @0", csdData.ConsignmentSecurityDeclarationId);
            foreach (var screeningMethodPoco in screeningMethods)
            {
                IScreeningMethodData screeningMethod = new ScreeningMethodData();
                screeningMethod.InjectFrom(screeningMethodPoco);
                csdData.ScreeningMethods.Add(screeningMethod);
            }
        }

        private void MapRegulatedAgents(IDatabase database, IConsignmentSecurityDeclarationData csdData)
        {
            var regulatedAgents = database.Fetch<CsdRegulatedAgentPoco>("WHERE [ConsignmentSecurityDeclarationID] = @0", csdData.ConsignmentSecurityDeclarationId);
            // FirstOrDefault keeps one row for each single-agent type, so if several IssuingAgent
            // rows exist, only the first one returned is used. Example: rows typed IssuingAgent,
            // OtherAgent, OtherAgent set RegulatedAgent, leave ReceivedFromRegulatedAgent null and
            // add two OtherRegulatedAgents.
            var regulatedAgentPoco = regulatedAgents.FirstOrDefault(x => x.AgentType.Equals((int)AgentType.IssuingAgent));
            var receivedFromRegulatedAgentPoco = regulatedAgents.FirstOrDefault(x => x.AgentType.Equals((int)AgentType.ReceivedFromAgent));
            // Rows with an AgentType value outside the three types are matched by none of these
            // filters and are left out.
            var otherRegulatedAgentPocos = regulatedAgents.Where(x => x.AgentType.Equals((int)AgentType.OtherAgent)).ToArray();
            // A type with no row gives a null poco, which MapRegulatedAgentData turns into a null
            // agent.
            csdData.RegulatedAgent = MapRegulatedAgentData(regulatedAgentPoco);
            csdData.ReceivedFromRegulatedAgent = MapRegulatedAgentData(receivedFromRegulatedAgentPoco);
            foreach (var otherRegulatedAgentPoco in otherRegulatedAgentPocos)
            {
                var otherRegulatedAgentData = MapRegulatedAgentData(otherRegulatedAgentPoco);
                csdData.OtherRegulatedAgents.Add(otherRegulatedAgentData);
            }
        }

        private IRegulatedAgentData MapRegulatedAgentData(CsdRegulatedAgentPoco poco)
        {
            if (poco == null)
                return null;
            IRegulatedAgentData d = new RegulatedAgentData();
            d.InjectFrom(poco);
            // The row's own key becomes RegulatedAgentId because the names differ and InjectFrom
            // cannot match them.
            d.RegulatedAgentId = poco.CsdRegulatedAgentId;
            // A null DisplayOrder leaves the int default of 0.
            if (poco.DisplayOrder != null) 
                d.DisplayOrder = poco.DisplayOrder.Value;
            return d;
        }

        /// <summary>
        /// Returned to callers only as IConsignmentSecurityDeclarationData. The constructor gives
        /// non-null lists, so the mapping code can call Add without checks.
        /// </summary>
        private class ConsignmentSecurityDeclarationData : IConsignmentSecurityDeclarationData
        {
            public Guid ConsignmentSecurityDeclarationId { get; set; }
            public Guid StatusId { get; set; }
            public string UniqueConsignmentIdentifier { get; set; }
            public string IssuedBy { get; set; }
            public DateTime? IssuedOn { get; set; }
            public string ContentsOfConsignment { get; set; }
            public bool IsConsolidation { get; set; }
            public Guid? DestinationId { get; set; }
            public Guid? OriginId { get; set; }
            public Guid? FirstTransferPointId { get; set; }
            public Guid? SecondTransferPointId { get; set; }
            public Guid SecurityStatusId { get; set; }
            public Guid? ExemptionCodeId { get; set; }
            public string AdditionalSecurityInformation { get; set; }
            public IRegulatedAgentData RegulatedAgent { get; set; }
            public IRegulatedAgentData ReceivedFromRegulatedAgent { get; set; }
            public IList<IRegulatedAgentData> OtherRegulatedAgents { get; set; }
            public IList<IScreeningMethodData> ScreeningMethods { get; set; }
            public Guid CreatedBy { get; set; }
            public DateTime CreatedOn { get; set; }
            public DateTime? ModifiedOn { get; set; }
            public Guid? ModifiedBy { get; set; }
            public ConsignmentSecurityDeclarationData()
            {
                OtherRegulatedAgents = new List<IRegulatedAgentData>();
                ScreeningMethods = new List<IScreeningMethodData>();
            }
        }

        /// <summary>
        /// Holds one regulated agent read back from a CsdRegulatedAgent row; RegulatedAgentId
        /// carries that row's key.
        /// </summary>
        private class RegulatedAgentData : IRegulatedAgentData
        {
            public Guid RegulatedAgentId { get; set; }
            public Guid ConsignmentSecurityDeclarationId { get; set; }
            public Guid RegulatedEntityCategoryId { get; set; }
            public string Country { get; set; }
            public string Identity { get; set; }
            public DateTime ExpiryDate { get; set; }
            public int DisplayOrder { get; set; }
        }

        /// <summary>
        /// Holds one screening method read back from its row by InjectFrom, which copies the
        /// matching property names.
        /// </summary>
        private class ScreeningMethodData : IScreeningMethodData
        {
            public Guid ConsignmentSecurityDeclarationScreeningMethodId { get; set; }
            public Guid ConsignmentSecurityDeclarationId { get; set; }
            public Guid ScreeningMethodId { get; set; }
            public string OtherScreeningMethod { get; set; }
            public int DisplayOrder { get; set; }
        }
    }
}
