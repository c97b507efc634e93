/*
 * Reads and writes NCTS data through PetaPoco for a partial DataProvider. The areas covered are
 * movement searches, declaration trees with headers, items and special mentions, user fallback
 * profiles, EU customs offices and unassigned agent inventories. Each public method opens its own
 * database from m_DatabaseProvider, builds a Sql query and fetches POCOs. It then copies them into
 * private contract classes with ValueInjecter's InjectFrom, which matches properties by name and
 * type. Special mention saves hand the open database to private add and update helpers, and an
 * update then bumps the owning declaration item's RowVersion. Search filters come from
 * m_SequoiaQueryToSqlGenerator and are adjusted by the GetSqlParameters and
 * GetSanitisedSqlWhereClause pairs, which must agree on parameter order.
 */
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
            // Any failure, including opening the database, is logged with its exception and
            // rethrown unchanged, so callers see the original exception type.
            try
            {
                Logger.Debug(x => x.Message("Attempting to get unassigned agent inventories"));

                // Every column of the view is read with no filter, so which rows count as
                // unassigned is decided entirely by the view definition.
                var sql = Sql.Builder.Select("*").From("[Ncts].[UnassignedAgentInventoryRecordsForNctsView]");

                IList<UnassignedAgentInventorySummaryPoco> agentInventories;

                // Fetch materialises the whole result list, so the connection is disposed before
                // mapping starts and mapping needs no database.
                using (var db = m_DatabaseProvider.GetDatabase())
                using (db.Enlist())
                    agentInventories = db.Fetch<UnassignedAgentInventorySummaryPoco>(sql);

                var unassignedAgentInventories = new List<IUnassignedAgentInventorySummaryData>();

                // Each POCO is copied into a new contract object, and only properties whose name
                // and type match are filled. With no rows the result is an empty list, never null.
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
            // Translates the query into a WHERE clause and optionally adds a condition that the
            // movement ID must be greater than nctsMovementId. It then selects one page of
            // distinct rows ordered by movement ID and maps them into find records.
            try
            {
                Logger.Debug(x => x.Message("Getting NCTS records matching Sequoua query [{0}]", sequoiaQuery.ToString()));

                // The generator returns clause text plus positional parameters, and the text may
                // begin with the word Where, which GetSanitisedSqlWhereClause strips.
                var sqlWhereClause = m_SequoiaQueryToSqlGenerator.GetWhereClause(sequoiaQuery);
                // A non-empty nctsMovementId is appended as the last parameter, so its placeholder
                // index is parameters.Length - 1. For example, a clause using @0 and @1 yields
                // three parameters, and the movement condition uses @2.
                var parameters = GetSqlParameters(sqlWhereClause.Parameters, nctsMovementId);
                // This must run after GetSqlParameters, because it numbers the movement
                // placeholder from the final parameter count.
                var whereClause = GetSanitisedSqlWhereClause(sqlWhereClause.WhereClause, nctsMovementId, parameters.Length, "NctsMovementID");

                //Columns
                var propertyNames = NctsFindPoco.GetPropertyNames();

                // The page size comes from settings, and DISTINCT drops duplicate view rows. With
                // a page size of 50 the select text starts "DISTINCT TOP 50 ".
                var stringBuilder = new StringBuilder(string.Format("DISTINCT TOP {0} ", Properties.Settings.Default.DefaultNctsFindRecordPageSize));
                
                // Each POCO property name becomes a bracketed column, so the POCO's property names
                // must match the view's column names.
                foreach (var propertyName in propertyNames)
                    stringBuilder.AppendFormat("[{0}], ", propertyName);

                // Substring removes the trailing ", " left by the loop, e.g. "[A], [B], " becomes
                // "[A], [B]".
                var sql = Sql.Builder.Select(stringBuilder.ToString().Substring(0, stringBuilder.Length - 2)).From("[Ncts].[NctsFindView]");

                // With neither a filter nor a movement ID there is no WHERE, and the first page of
                // the whole view is returned.
                if (!string.IsNullOrEmpty(whereClause))
                    sql.Where(whereClause, parameters);

                // Ascending movement order combined with the "> @n" condition gives keyset paging.
                // Passing the largest MovementId of one page returns the page that follows it.
                sql.OrderBy("[NctsMovementID] ASC");

                IList<NctsFindPoco> specialMentionItems;

                using (var db = m_DatabaseProvider.GetDatabase())
                using (db.Enlist())
                {
                    // The command timeout is raised from settings on this database instance only,
                    // and is set before Fetch so it applies to this query.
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

                    // TotalGrossMass is converted explicitly to decimal; a null POCO value leaves
                    // the field null.
                    if (poco.TotalGrossMass.HasValue)
                        data.TotalGrossMass = Convert.ToDecimal(poco.TotalGrossMass.Value);

                    nctsFindRecords.Add(data);
                }

                // Empty when nothing matches; mapping never yields null entries.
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
                // Add and update share this one database and its Enlist scope, and an update also
                // writes the declaration item's RowVersion inside that same scope.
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
                // UpdateDeclarationItemRowVersion throws InvalidOperationException when the item
                // named by the special mention is missing. That case is logged as a warning rather
                // than an error and then rethrown.
                Logger.Warn(x => x.Message(string.Format("NctsDeclarationItemID with ID: [{0}] does not exist in the database. Unable to update NctsMovement", specialMention.NctsDeclarationItemId)).Exception(ex));
                throw;
            }
            catch (Exception ex)
            {
                // Any other failure is logged with the mention's code and rethrown unchanged.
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
            // The database is opened outside the try, so a failure to open it escapes without this
            // method's error log.
            using (var db = m_DatabaseProvider.GetDatabase())
            {
                Sql sql;

                try
                {
                    Logger.Debug(x => x.Message(string.Format("About to query the database to retrieve a [NctsDeclaration] with Movement ID: [{0}]", nctsMovementId)));

                    // Produces one row per declaration, header, item and mention combination.
                    // Because of the left joins, a declaration with no header or items still
                    // returns a row. Declarations flagged IsDeleted are excluded.
                    sql = Sql.Builder
                        .Select("[ND].*, [NDI].*, [SM].*, [NDH].*")
                        .From("[Ncts].[NctsDeclaration] [ND]")
                        .LeftJoin("[Ncts].[NctsDeclarationHeader] [NDH]").On("[ND].[NctsDeclarationID] = [NDH].[NctsDeclarationID]")
                        .LeftJoin("[Ncts].[NctsDeclarationItem] [NDI]").On("[NDH].[NctsDeclarationHeaderID] = [NDI].[NctsDeclarationHeaderID]")
                        .LeftJoin("[Ncts].[SpecialMention] [SM]").On("[NDI].[NctsDeclarationItemID] = [SM].[NctsDeclarationItemID]")
                        .Where("[ND].[NctsMovementID] = @0 AND [ND].[IsDeleted]=0", nctsMovementId);

                    // Stays null when no row matches, and that null is what the method returns.
                    INctsDeclarationData nctsDeclarationData = null;

                    // The type arguments follow the Select's column order (ND, NDI, SM, NDH), and
                    // PetaPoco splits each row into POCOs in that order. Reordering one without
                    // the other misassigns columns. The callback runs once per row; Fetch's own
                    // returned list is ignored, because the tree is built in the closure.
                    db.Fetch<NctsDeclarationPoco, NctsDeclarationItemPoco, SpecialMentionPoco, NctsDeclarationHeaderPoco, NctsDeclarationPoco>
                        ((declarationPoco, itemPoco, specialMentionPoco, headerPoco) =>
                        {
                            // create the Declaration object
                            if (nctsDeclarationData == null)
                            {
                                // Built from the first row only; later rows repeat the same
                                // declaration columns and are not re-injected.
                                nctsDeclarationData = new NctsDeclarationData();

                                nctsDeclarationData.InjectFrom(declarationPoco);

                                nctsDeclarationData.Items = new List<INctsDeclarationItemData>();
                            }

                            //only instantiate the header if one exists
                            if(headerPoco != null)
                            {
                                INctsDeclarationHeaderData nctsDeclarationHeader = new NctsDeclarationHeaderData();
                                nctsDeclarationHeader.InjectFrom(headerPoco);

                                // Reassigned on every row that carries a header, so if several
                                // headers join, the last row's header is the one kept.
                                nctsDeclarationData.Header = nctsDeclarationHeader;
                            }
                            

                            // A declaration without items stops here on each row, leaving Items as
                            // an empty list.
                            if (itemPoco == null)
                                return declarationPoco;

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

                            // Reached only when the row has a real special mention; a left-joined
                            // row without one comes through as null or with an empty ID.
                            var specialMention = new NctsSpecialMentionData();
                            
                            specialMention.InjectFrom(specialMentionPoco);
                            
                            // Mentions are not de-duplicated; every qualifying row adds one.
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

namespace CYRETIX.Sequoia.DataProviders.Ncts.PetaPoco
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using CYRETIX.Common;
    using CYRETIX.Common.DataAccess.PetaPoco;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.DataProvider.Contracts.Enums;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;
    using CYRETIX.Sequoia.DataProviders.Ncts.PetaPoco.Domain;
    using global::PetaPoco;
    using Omu.ValueInjecter;

    public partial class DataProvider : INctsDataProvider
    {
        /// <summary>
        /// One static logger for the declaring type, found by reflection and shared by every part
        /// of this partial class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Returns the NCTS profiles reachable from a user through role membership and role-profile
        /// links. When there are none it returns null rather than an empty list.
        /// </summary>
        public IList<INctsProfileFallbackData> GetNctsFallbackProfilesAssociatedToUser(Guid userId)
        {
            Logger.Debug(x => x.Message("Invoking database to fetch all NCTS profile records for user matching ID: [{0}]", userId));

            // All joins are inner, so a role without a RoleType row or a profile link contributes
            // nothing. With no DISTINCT, a profile linked to several of the user's roles appears
            // once per role.
            var sql = Sql.Builder
                        .Select("[NP].*")
                        .From("[System].[User] [U]")
                        .InnerJoin("[System].[RoleMembership] [RM]").On("[RM].[UserID] = [U].[UserID]")
                        .InnerJoin("[System].[Role] [R]").On("[R].[RoleID] = [RM].[RoleID]")
                        .InnerJoin("[System].[RoleType] [RT]").On("[RT].[RoleTypeID] = [R].[RoleTypeID]")
                        .InnerJoin("[Ncts].[NctsRoleProfile] [RP]").On("[RP].[RoleID] = [RM].[RoleID]")
                        .InnerJoin("[Ncts].[NctsProfile] [NP]").On("[NP].[NctsProfileID] = [RP].[NctsProfileID]")
                        .Where("[U].[UserID] = @0", userId);

            using (var database = m_DatabaseProvider.GetDatabase())
            {
                var nctsProfilePocoResult = database.Fetch<NctsProfilePoco>(sql);

                // Both a null and an empty fetch result lead to the null return.
                if (nctsProfilePocoResult == null || !nctsProfilePocoResult.Any())
                {
                    Logger.Debug(x => x.Message("Database returned no result from [Ncts].[NctsProfile] for UserId: [{0}]", userId));
                    return null;
                }
                Logger.Debug(x => x.Message("Returning all NCTS profiles for user: [{0}]", userId));
                // The result's GuaranteeTypeId is left unset; the profile's guarantee type goes
                // into NctsGuaranteeTypeId instead.
                return nctsProfilePocoResult.Select(nctsProfilePoco => new NctsProfileFallbackData
                                                                       {
                                                                           AuthorisedConsignor = nctsProfilePoco.AuthorisedConsignorName,
                                                                           BusinessContinuityAuthorisationNumber = nctsProfilePoco.BusinessContinuityAuthorisationNumber,
                                                                           NextSerialNumber = nctsProfilePoco.NextSerialNumber,
                                                                           EndSerialNumber = nctsProfilePoco.EndSerialNumber,
                                                                           GuaranteeReference = nctsProfilePoco.GuaranteeReference,
                                                                           NctsProfileId = nctsProfilePoco.NctsProfileId,
                                                                           NctsGuaranteeTypeId = nctsProfilePoco.GuaranteeTypeId,
                                                                           ProfileDescription = nctsProfilePoco.ProfileDescription
                                                                       }).ToList<INctsProfileFallbackData>();
            }
        }

        /// <summary>
        /// The private contract implementations that follow are property bags filled by InjectFrom
        /// or initialisers. Their property names and types must match the POCOs' for InjectFrom to
        /// copy values.
        /// </summary>
        class NctsDefaultPrincipleData : INctsDefaultPrincipleData
        {
            public Guid AccountId { get; set; }
            public string NctsDeclarationTraderIdentity { get; set; }
        }

        class NctsProfileFallbackData : INctsProfileFallbackData
        {
            public Guid NctsProfileId { get; set; }
            public Guid? GuaranteeTypeId { get; set; }
            public string AuthorisedConsignor { get; set; }
            public Guid? NctsGuaranteeTypeId { get; set; }
            public string BusinessContinuityAuthorisationNumber { get; set; }
            public int? NextSerialNumber { get; set; }
            public int? EndSerialNumber { get; set; }
            public string GuaranteeReference { get; set; }
            public string ProfileDescription { get; set; }
        }

        class CtGuaranteeSummaryData : ICtGuaranteeSummaryData
        {
            public Guid NctsMovementId { get; set; }
            public string MovementGuaranteeStatus { get; set; }
            public DateTime MovementDate { get; set; }
            public DateTime? IntoTransitDate { get; set; }
            public DateTime? WriteOffDate { get; set; }
            public string GuaranteeReference { get; set; }
            public string MovementReference { get; set; }
            public string LocalReference { get; set; }
            public string CommodityCode { get; set; }
            public string GoodsDescription { get; set; }
            public decimal? Value { get; set; }
            public decimal? PotentialDuty { get; set; }
            public decimal? PotentialVat { get; set; }
            public decimal? PotentialOther { get; set; }
            public decimal? TotalPotentialLiability { get; set; }
            public DateTime? TransitDate { get; set; }
            public decimal? GrossWeight { get; set; }
        }

        class UnassignedAgentInventorySummaryData : IUnassignedAgentInventorySummaryData
        {
            public Guid AgentInventoryId { get; set; }
            public string ShedCode { get; set; }
            public string AirportOfArrival { get; set; }
            public string AirWaybillMaster { get; set; }
            public string AirWaybillHouse { get; set; }
            public string Split { get; set; }
            public string AirportOfOrigin { get; set; }
            public string AirportOfDestination { get; set; }
            public DateTime CreatedOn { get; set; }
        }

        /// <summary>
        /// MovementId, DeclarationId and ArrivalId do not share names with the POCO's properties,
        /// so GetMatchingRecords sets them by hand.
        /// </summary>
        class NctsFindData : INctsFindData
        {
            public Guid MovementId { get; set; }
            public Guid? DeclarationId { get; set; }
            public Guid? ArrivalId { get; set; }
            public string MovementType { get; set; }
            public string DeclarationType { get; set; }
            public string LocalReferenceNumber { get; set; }
            public string MovementReferenceNumber { get; set; }
            public string DeclarationStatus { get; set; }
            public string MovementStatus { get; set; }
            public string MovementStatusDetail { get; set; }
            public DateTime MovementStatusDate { get; set; }
            public DateTime? IntoTransitDate { get; set; }
            public DateTime? WriteOffDate { get; set; }
            public string Procedure { get; set; }
            public string ConsigneeName { get; set; }
            public string ConsigneeEori { get; set; }
            public string ConsignorName { get; set; }
            public string ConsignorEori { get; set; }
            public string PrincipalName { get; set; }
            public string PrincipalEori { get; set; }
            public string GuaranteeDetail { get; set; }
            public string DestinationCountry { get; set; }
            public string DispatchCountry { get; set; }
            public string TransportIdentity { get; set; }
            public string TransportCountry { get; set; }
            public string TransportMode { get; set; }
            public decimal? TotalGrossMass { get; set; }
            public string CreatedBy { get; set; }
            public DateTime CreatedOn { get; set; }
            public string ModifiedBy { get; set; }
            public DateTime? ModifiedOn { get; set; }
            public decimal? PotentialGuaranteeAmount { get; set; }
        }

        class EuCustomsOfficeData : IEuCustomsOfficeData
        {
            public Guid EuCustomsOfficeId { get; set; }
            public Guid? CountryId { get; set; }
            public string CustomsOfficeReference { get; set; }
            public string MainOfficeReference { get; set; }
            public string HigherAuthorityReference { get; set; }
            public string Name { get; set; }
            public string Street1 { get; set; }
            public string Street2 { get; set; }
            public string Street3 { get; set; }
            public string City { get; set; }
            public string State { get; set; }
            public string PostCode { get; set; }
            public string TelephoneNumber { get; set; }
            public string FaxNumber { get; set; }
            public string EmailAddress { get; set; }
            public DateTime? ValidFrom { get; set; }
            public DateTime? NctsEntryDate { get; set; }
            public DateTime CreatedOn { get; set; }
            public Guid CreatedBy { get; set; }
            public DateTime? ModifiedOn { get; set; }
            public Guid? ModifiedBy { get; set; }
            public int RowVersion { get; set; }
            public bool IsActive { get; set; }
        }

        /// <summary>
        /// Builds one error detail row holding a free-text message and linked to the given
        /// response. Its code, type and pointer all come from instance fields, so every detail
        /// built here carries the same classification.
        /// </summary>
        private NctsErrorDetailPoco MapErrorDetail(string errorMessage, Guid nctsErrorResponseId)
        {
            return new NctsErrorDetailPoco
                   {
                       NctsErrorDetailId = GuidComb.NewComb(),
                       NctsErrorResponseId = nctsErrorResponseId,
                       FormattedError = errorMessage,
                       NctsErrorCodeId = m_NctsFunctionalErrorId,
                       Type = m_NctsErrorCodeUnspecifiedErrorIndicator,
                       Pointer = m_FunctionalErrorCode
                   };
        }

        /// <summary>
        /// Creates an error response with a new ID, a local-time rejection date and the message.
        /// Only the ID column for the given entity type is filled; any other entity type leaves all
        /// three ID columns unset.
        /// </summary>
        private NctsErrorResponsePoco MapErrorResponse(Guid nctsEntityId, string errorMessage, NctsEntityType nctsEntityType)
        {
            var nctsErrorResponsePoco = new NctsErrorResponsePoco();
            nctsErrorResponsePoco.NctsErrorResponseId = GuidComb.NewComb();
            nctsErrorResponsePoco.RejectionDate = DateTime.Now;
            nctsErrorResponsePoco.RejectionReason = errorMessage;
            switch (nctsEntityType)
            {
                case NctsEntityType.NctsDeclaration:
                    nctsErrorResponsePoco.NctsDeclarationId = nctsEntityId;
                    break;
                case NctsEntityType.Arrival:
                    nctsErrorResponsePoco.ArrivalId = nctsEntityId;
                    break;

                case NctsEntityType.NctsUnloadingRemarks:
                    nctsErrorResponsePoco.NctsUnloadingRemarksId = nctsEntityId;
                    break;
            }
            return nctsErrorResponsePoco;
        }

        /// <summary>
        /// Looks up an active office by exact reference and returns null when there is none. If
        /// several rows match, the first one is used.
        /// </summary>
        public IEuCustomsOfficeData GetEuCustomsOfficeData(string customsOfficeReference)
        {
            using (var database = m_DatabaseProvider.GetDatabase())
            {
                var sql = Sql.Builder.Select("*").From("[NCTS].[EuCustomsOffice]")
                        .Where("[CustomsOfficeReference] = @0 AND [IsActive]=1", customsOfficeReference);

                var pocoResult = database.FirstOrDefault<EuCustomsOfficePoco>(sql);

                if (pocoResult == null)
                {
                    return null;
                }

                IEuCustomsOfficeData euCustomsOfficeData = new EuCustomsOfficeData();
                euCustomsOfficeData.InjectFrom(pocoResult);

                return euCustomsOfficeData;
            }
        }

        /// <summary>
        /// The LRN takes precedence; the MRN is used only when the LRN is null or empty, even if
        /// the MRN is empty as well.
        /// </summary>
        private void BuildWhereClause(Sql query, string lrn, string mrn)
        {
            if (!string.IsNullOrEmpty(lrn))
                query.Where("[NM].[LocalReference] = @0", lrn);
            else
                query.Where("[NM].[MovementReference] = @0", mrn);
        }

        /// <summary>
        /// Loads the stored row, overwrites its matching properties from the input and saves it. A
        /// missing ID is logged and ignored, and in that case the item's RowVersion is not touched.
        /// </summary>
        private void UpdateSpecialMention(INctsSpecialMentionData specialMention, IDatabase database)
        {
            Logger.Debug(x => x.Message("About to update special mention"));

            var sql = Sql.Builder.Select("*").From("[Ncts].[SpecialMention]")
                .Where("[SpecialMentionID] = @0", specialMention.SpecialMentionId);

            var pocoResult = database.FirstOrDefault<SpecialMentionPoco>(sql);

            if (pocoResult == null)
            {
                Logger.Debug(x => x.Message(string.Format("Unable to update special mention as SpecialMentionId: [{0}] cannot be found in database", specialMention.SpecialMentionId)));
                return;
            }

            // The RowVersion bump in the following call uses the item ID held by the POCO after
            // this injection.
            pocoResult.InjectFrom(specialMention);
            database.Update(pocoResult);
            UpdateDeclarationItemRowVersion(pocoResult, database);
        }

        /// <summary>
        /// Reads the declaration item and writes its RowVersion plus one. A missing item throws
        /// InvalidOperationException, which SaveSpecialMention logs as a warning.
        /// </summary>
        private void UpdateDeclarationItemRowVersion(SpecialMentionPoco pocoToUpdate, IDatabase database)
        {
            var select = Sql.Builder.Append("SELECT *")
                .From("[Ncts].[NctsDeclarationItem]")
                .Where("[NctsDeclarationItemID] = @0", pocoToUpdate.NctsDeclarationItemId);

            var result = database.FirstOrDefault<NctsDeclarationItemPoco>(select);
            if (result == null)
                throw new InvalidOperationException(string.Format("NctsDeclarationItemID with ID: [{0}] does not exist in the database. Unable to update NctsMovement", pocoToUpdate.NctsDeclarationItemId));

            // The new value is computed from the value just read, so a stored 7 becomes 8.
            var sql = Sql.Builder.Append("UPDATE [Ncts].[NctsDeclarationItem] SET [RowVersion] = @0", result.RowVersion + 1)
                .Where("NctsDeclarationItemID = @0", pocoToUpdate.NctsDeclarationItemId);

            database.Execute(sql);
            Logger.Debug(x => x.Message("Declaration Item Row Version was successfully updated"));
        }

        /// <summary>
        /// Unlike an update, adding a special mention leaves the declaration item's RowVersion
        /// unchanged.
        /// </summary>
        private void AddSpecialMention(INctsSpecialMentionData specialMentionToAdd, IDatabase database)
        {
            Logger.Debug(x => x.Message("About to add special mention"));

            var newSpecialMention = new SpecialMentionPoco();
            newSpecialMention.InjectFrom(specialMentionToAdd);
            // Set after InjectFrom so that the input's empty ID, which routed the call here, is
            // replaced by a fresh comb ID.
            newSpecialMention.SpecialMentionId = GuidComb.NewComb();

            database.Insert(newSpecialMention);
            Logger.Debug(x => x.Message("Special Mention was successfully added"));
        }

        class ProfileGuaranteeData : IProfileGuaranteeData
        {
            public string ProfileDescription { get; set; }
            public string GuaranteeReference { get; set; }
        }

        private string GetSanitisedSqlWhereClause(string currentWhereClause, Guid nctsMovementId, int sqlParametersCount, string columnToOrderBy)
        {
            if (string.IsNullOrEmpty(currentWhereClause) && nctsMovementId.Equals(Guid.Empty))
                return string.Empty;

            // Example: no generator parameters plus a movement ID gives a count of 1, producing
            // "[NctsMovementID] > @0".
            if (string.IsNullOrEmpty(currentWhereClause))
                return string.Format("[{0}] > @{1}", columnToOrderBy, sqlParametersCount - 1);

            var transitDateQueryReplaceImpl = new TransitDateQueryReplaceImpl();
            // Replacement runs only on a generator clause, and the "> @n" condition is appended
            // after it, so that condition never passes through this step.
            currentWhereClause = transitDateQueryReplaceImpl.GetTransitDateReplacedWhereClause(currentWhereClause);

            var specificCustomsOfficeSearch = nctsMovementId == Guid.Empty
                                                  ? currentWhereClause
                                                  : currentWhereClause + string.Format(" AND [{0}] > @{1}", columnToOrderBy, sqlParametersCount - 1);

            // A leading "Where" in any letter case is removed along with the whitespace after it,
            // so "WHERE [A] = @0" becomes "[A] = @0".
            if (specificCustomsOfficeSearch.StartsWith("Where", StringComparison.CurrentCultureIgnoreCase))
                return specificCustomsOfficeSearch.Substring(5).TrimStart();

            return specificCustomsOfficeSearch;
        }

        /// <summary>
        /// Follows the same rules as the overload above, but keys on whether latestCreatedOn has a
        /// value instead of on a non-empty movement ID. It pairs with the DateTime? overload of
        /// GetSqlParameters.
        /// </summary>
        private string GetSanitisedSqlWhereClause(string currentWhereClause, DateTime? latestCreatedOn, int sqlParametersCount, string columnToOrderBy)
        {
            if (string.IsNullOrEmpty(currentWhereClause) && !latestCreatedOn.HasValue)
                return string.Empty;

            if (string.IsNullOrEmpty(currentWhereClause))
                return string.Format("[{0}] > @{1}", columnToOrderBy, sqlParametersCount - 1);

            var transitDateQueryReplaceImpl = new TransitDateQueryReplaceImpl();
            currentWhereClause = transitDateQueryReplaceImpl.GetTransitDateReplacedWhereClause(currentWhereClause);

            var specificCustomsOfficeSearch = latestCreatedOn == null
                                                  ? currentWhereClause
                                                  : currentWhereClause + string.Format(" AND [{0}] > @{1}", columnToOrderBy, sqlParametersCount - 1);

            if (specificCustomsOfficeSearch.StartsWith("Where", StringComparison.CurrentCultureIgnoreCase))
                return specificCustomsOfficeSearch.Substring(5).TrimStart();

            return specificCustomsOfficeSearch;
        }

        /// <summary>
        /// Always returns a new array. A non-empty ID is appended last, which the "@{count - 1}"
        /// placeholder in GetSanitisedSqlWhereClause relies on.
        /// </summary>
        private object[] GetSqlParameters(IEnumerable<object> currentParameters, Guid nctsMovementId)
        {
            if (nctsMovementId == Guid.Empty)
                return currentParameters.ToArray();

            var updatedParameters = currentParameters.ToList();
            updatedParameters.Add(nctsMovementId);
            return updatedParameters.ToArray();
        }

        /// <summary>
        /// Appends the unwrapped date last, matching the placeholder numbering of the DateTime?
        /// where-clause overload.
        /// </summary>
        private object[] GetSqlParameters(IEnumerable<object> currentParameters, DateTime? latestCreatedOn)
        {
            if (latestCreatedOn == null)
                return currentParameters.ToArray();

            var updatedParameters = currentParameters.ToList();
            updatedParameters.Add(latestCreatedOn.Value);
            return updatedParameters.ToArray();
        }
    }
}
