using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.Ncts.PetaPoco.Domain;
using Omu.ValueInjecter;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Ncts.PetaPoco
{
    public partial class DataProvider : INctsDataProvider
    {
        /// <summary>
        /// Returns unassigned agent inventory records from the database
        /// </summary>
        public IList<IUnassignedAgentInventorySummaryData> GetUnassignedAgentInventories()
        {
            try
            {
                Logger.Debug(x => x.Message("Attempting to get unassigned agent inventories"));

                var sql = Sql.Builder.Select("*").From("[Ncts].[UnassignedAgentInventoryRecordsForNctsView]");

                IList<UnassignedAgentInventorySummaryPoco> agentInventories;

                using (var db = m_DatabaseProvider.GetDatabase())
                using (db.Enlist())
                    agentInventories = db.Fetch<UnassignedAgentInventorySummaryPoco>(sql);

                var unassignedAgentInventories = new List<IUnassignedAgentInventorySummaryData>();

                foreach (var unassignedAgentInventorySummaryPoco in agentInventories)
                {
                    IUnassignedAgentInventorySummaryData agentInventory = new UnassignedAgentInventorySummaryData();
                    agentInventory.InjectFrom(unassignedAgentInventorySummaryPoco);
                    unassignedAgentInventories.Add(agentInventory);
                }

                return unassignedAgentInventories;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Exception occurred while getting unassigned agent inventories").Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Returns matched NCTS records for the specified search
        /// </summary>
        /// <param name="sequoiaQuery">Sequoia query</param>
        /// <param name="nctsMovementId">ID if NCTS movement</param>
        /// <returns>List of matched records</returns>
        public IList<INctsFindData> GetMatchingRecords(ISequoiaQuery sequoiaQuery, Guid nctsMovementId)
        {
            try
            {
                Logger.Debug(x => x.Message("Getting NCTS records matching Sequoua query [{0}]", sequoiaQuery.ToString()));

                var sqlWhereClause = m_SequoiaQueryToSqlGenerator.GetWhereClause(sequoiaQuery);
                var parameters = GetSqlParameters(sqlWhereClause.Parameters, nctsMovementId);
                var whereClause = GetSanitisedSqlWhereClause(sqlWhereClause.WhereClause, nctsMovementId, parameters.Length, "NctsMovementID");

                //Columns
                var propertyNames = NctsFindPoco.GetPropertyNames();

                var stringBuilder = new StringBuilder(string.Format("DISTINCT TOP {0} ", Properties.Settings.Default.DefaultNctsFindRecordPageSize));
                
                foreach (var propertyName in propertyNames)
                    stringBuilder.AppendFormat("[{0}], ", propertyName);

                var sql = Sql.Builder.Select(stringBuilder.ToString().Substring(0, stringBuilder.Length - 2)).From("[Ncts].[NctsFindView]");

                if (!string.IsNullOrEmpty(whereClause))
                    sql.Where(whereClause, parameters);

                sql.OrderBy("[NctsMovementID] ASC");

                IList<NctsFindPoco> specialMentionItems;

                using (var db = m_DatabaseProvider.GetDatabase())
                using (db.Enlist())
                {
                    var queryTimeout = Properties.Settings.Default.DefaultNctsFindQueryTimeout;
                    Logger.Debug(x => x.Message(string.Format("Setting database CommandTimeout to [{0}]", queryTimeout)));
                    db.CommandTimeout = queryTimeout;
                    specialMentionItems = db.Fetch<NctsFindPoco>(sql);
                }

                var nctsFindRecords = new List<INctsFindData>();

                foreach (var poco in specialMentionItems)
                {
                    INctsFindData data = new NctsFindData();

                    data.InjectFrom(poco);

                    // PetaPoco's limitations cause issue with the auto mapper when columns are aliased
                    // To get around this issue there is A LOT more code in this that should be!
                    data.MovementId = poco.NctsMovementId;
                    data.DeclarationId = poco.NctsDeclarationId;
                    data.ArrivalId = poco.NctsArrivalId;

                    if (poco.TotalGrossMass.HasValue)
                        data.TotalGrossMass = Convert.ToDecimal(poco.TotalGrossMass.Value);

                    nctsFindRecords.Add(data);
                }

                return nctsFindRecords;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Exception occurred while getting matched NCTS records").Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Saves a special mention
        /// </summary>
        /// <param name="specialMention">Special mention</param>
        public void SaveSpecialMention(INctsSpecialMentionData specialMention)
        {
            try
            {
                using (var db = m_DatabaseProvider.GetDatabase())
                using (db.Enlist())
                {
                    //if the special mention id is an empty guid we can assume it's not been saved before and hence we should save it
                    if (specialMention.SpecialMentionId == Guid.Empty)
                        AddSpecialMention(specialMention, db);
                    else
                        UpdateSpecialMention(specialMention, db);
                }
            }
            catch (InvalidOperationException ex)
            {
                Logger.Warn(x => x.Message(string.Format("NctsDeclarationItemID with ID: [{0}] does not exist in the database. Unable to update NctsMovement", specialMention.NctsDeclarationItemId)).Exception(ex));
                throw;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message(string.Format("Unexpected error occurred while trying to save a Special Mention with Code: [{0}]", specialMention.SpecialMentionCode)).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Gets NCTS declaration by specified movement id
        /// </summary>
        /// <param name="nctsMovementId">NCTS movement id</param>
        /// <returns>NCTS declaration</returns>
        public INctsDeclarationData GetNctsDeclaration(Guid nctsMovementId)
        {
            using (var db = m_DatabaseProvider.GetDatabase())
            {
                Sql sql;

                try
                {
                    Logger.Debug(x => x.Message(string.Format("About to query the database to retrieve a [NctsDeclaration] with Movement ID: [{0}]", nctsMovementId)));

                    sql = Sql.Builder
                        .Select("[ND].*, [NDI].*, [SM].*, [NDH].*")
                        .From("[Ncts].[NctsDeclaration] [ND]")
                        .LeftJoin("[Ncts].[NctsDeclarationHeader] [NDH]").On("[ND].[NctsDeclarationID] = [NDH].[NctsDeclarationID] AND [ND].[IsDeleted]=0")
                        .LeftJoin("[Ncts].[NctsDeclarationItem] [NDI]").On("[NDH].[NctsDeclarationHeaderID] = [NDI].[NctsDeclarationHeaderID]")
                        .LeftJoin("[Ncts].[SpecialMention] [SM]").On("[NDI].[NctsDeclarationItemID] = [SM].[NctsDeclarationItemID]")
                        .Where("[ND].[NctsMovementID] = @0", nctsMovementId);

                    INctsDeclarationData nctsDeclarationData = null;

                    db.Fetch<NctsDeclarationPoco, NctsDeclarationItemPoco, SpecialMentionPoco, NctsDeclarationHeaderPoco, NctsDeclarationPoco>
                        ((declarationPoco, itemPoco, specialMentionPoco, headerPoco) =>
                        {
                            // create the Declaration object
                            if (nctsDeclarationData == null)
                            {
                                nctsDeclarationData = new NctsDeclarationData();

                                nctsDeclarationData.InjectFrom(declarationPoco);

                                nctsDeclarationData.Items = new List<INctsDeclarationItemData>();
                            }

                            //only instantiate the header if one exists
                            if(headerPoco != null)
                            {
                                INctsDeclarationHeaderData nctsDeclarationHeader = new NctsDeclarationHeaderData();
                                nctsDeclarationHeader.InjectFrom(headerPoco);

                                nctsDeclarationData.Header = nctsDeclarationHeader;
                            }
                            

                            // create the item object if it does not already exist
                            var itemData = nctsDeclarationData.Items.FirstOrDefault(x => x.NctsDeclarationItemId == itemPoco.NctsDeclarationItemId);

                            if (itemData == null)
                            {
                                itemData = new NctsDeclarationItemData();
                                    itemData.SpecialMentions = new List<INctsSpecialMentionData>();

                                    itemData.InjectFrom(itemPoco);
                                    
                                    nctsDeclarationData.Items.Add(itemData);
                            }

                            // create special mention object if special mention id is not empty
                            if (specialMentionPoco == null || specialMentionPoco.SpecialMentionId == Guid.Empty)
                                return declarationPoco;

                            var specialMention = new NctsSpecialMentionData();
                            
                            specialMention.InjectFrom(specialMentionPoco);
                            
                            itemData.SpecialMentions.Add(specialMention);

                            return declarationPoco;
                        }, sql);

                    return nctsDeclarationData;
                }
                catch (Exception ex)
                {
                    Logger.Error(x => x.Message("An unexpected exception occurder whilst trying to retrieve a NctsDeclaration from the database " + string.Format("with Movement ID: [{0}]", nctsMovementId)).Exception(ex));
                    throw;
                }
            }
        }
    }
}
