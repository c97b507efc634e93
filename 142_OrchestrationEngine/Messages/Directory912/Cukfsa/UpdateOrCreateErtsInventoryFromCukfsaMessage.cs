/*
 * Creates and updates inventory rows from a query-response consignment. The insert methods
 * classify the consignment into a category and look up a parent inventory row by shed, arrival
 * airport and air waybill parts. They fill the shared fields through PopulateErtsInventory and
 * insert the row, then promote the superior record's category, re-parent child rows and rewrite
 * the community handling codes. The update method reuses PopulateErtsInventory and the
 * handling-code rewrite on an existing row. Each public method reads through its own persistence
 * manager, writes through its own direct data context, and calls SaveChanges on that context last.
 */
using System;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.DirectDataAccess;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.CukFsa;
using FensaFen.Common.EntityModel;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CcsukInventoryQuery = CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa
{
    using GuidComb = CYRETIX.Common.GuidComb;
    using Agent = CYRETIX.Sequoia.BusinessObjectModel.Agent;
    /// <summary>
    /// Holds no fields: every public method creates its own manager and context, so nothing carries
    /// over between calls.
    /// </summary>
    class UpdateOrCreateErtsInventoryFromCukfsaMessage
    {
        /// <summary>
        /// Returns the new row's key. Category and parent are both worked out before the row is
        /// written. The split reference is stored on the row.
        /// </summary>
        public Guid InsertErtsInventoryFromResponseConsignment(Guid badgeId, CcsukInventoryQuery.ResponseConsignment consignment)
        {
            PersistenceManager manager = new PersistenceManagerFactory().CreatePersistenceManager();
            DataContext dataContext = DirectDataAccessFactory.Create();
            // The key is generated up front because the row, the child re-parenting and the
            // handling-code rows all refer to it.
            Guid primaryKey = MakePrimaryKey();
            IErtsInventoryDirectDataRow ertsRow = dataContext.ErtsInventory(primaryKey);

            // The category must come first, because GetParentErtsInventoryId and
            // UpdateRelatedConsignments both branch on it.
            ConsignmentCategory consignmentCategory = GetConsignmentCategoryFromQueryResponse(manager, consignment);

            Guid? parentErtsInventoryId = GetParentErtsInventoryId(consignmentCategory, manager, consignment);
            DateTime createdOn = GetCreationDateTime();

            // Passing a null message makes CheckIsPrearrival fall back to ArrivalDateTime being
            // null. The stored-row lookup inside uses the freshly generated key.
            PopulateErtsInventory(ertsRow, consignment, manager, primaryKey, null);

            // A house made only of whitespace, such as "   ", is stored as null. A null house
            // stays null. A value like "H1 " is kept untrimmed.
            string house = consignment.AirWaybillHouse != null && string.IsNullOrEmpty(consignment.AirWaybillHouse.Trim()) ? null : consignment.AirWaybillHouse;

            // CreatedBy is Guid.Empty and the status starts at ConsignmentCreated; Insert writes
            // the row with these values plus those set by PopulateErtsInventory.
            ertsRow.AirWaybillPrefix(consignment.AirWaybillPrefix).AirWaybillMaster(consignment.AirWaybillMaster).AirWaybillHouse(house).AirWaybillSplitReference(consignment.AirWaybillSplitReference).ConsignmentCategoryID(consignmentCategory.ConsignmentCategoryID).ParentErtsInventoryID(parentErtsInventoryId).BadgeID(badgeId).CreatedOn(createdOn).CreatedBy(Guid.Empty).ErtsInventoryStatusID(ErtsInventoryStatusEnum.ConsignmentCreated).Insert();
            
            // Only house and pre-arrival house categories touch another record here.
            UpdateRelatedConsignments(manager, consignmentCategory, consignment, dataContext);

            // A consignment without a split reference adopts existing child rows; a split one
            // never does.
            if (string.IsNullOrEmpty(consignment.AirWaybillSplitReference))
                FindChildRecords(dataContext, primaryKey, badgeId, consignment.AirWaybillPrefix, consignment.AirWaybillMaster, consignment.AirWaybillHouse, manager);

            UpdateCommunityHandlingCodes(dataContext, consignment, primaryKey);

            // Called after every row operation on this context, including the category promotion,
            // re-parenting and handling codes.
            dataContext.SaveChanges();

            return primaryKey;
        }

        /// <summary>
        /// Same flow as InsertErtsInventoryFromResponseConsignment, except AirWaybillSplitReference
        /// is not written to the row. The split reference is still used for classification and for
        /// the child re-parenting check.
        /// </summary>
        public Guid InsertErtsInventoryFromResponseConsignmentWithoutSplit(Guid badgeId, CcsukInventoryQuery.ResponseConsignment consignment)
        {
            PersistenceManager manager = new PersistenceManagerFactory().CreatePersistenceManager();
            DataContext dataContext = DirectDataAccessFactory.Create();
            Guid primaryKey = MakePrimaryKey();
            IErtsInventoryDirectDataRow ertsRow = dataContext.ErtsInventory(primaryKey);

            ConsignmentCategory consignmentCategory = GetConsignmentCategoryFromQueryResponse(manager, consignment);

            Guid? parentErtsInventoryId = GetParentErtsInventoryId(consignmentCategory, manager, consignment);
            DateTime createdOn = GetCreationDateTime();

            PopulateErtsInventory(ertsRow, consignment, manager, primaryKey, null);

            string house = consignment.AirWaybillHouse != null && string.IsNullOrEmpty(consignment.AirWaybillHouse.Trim()) ? null : consignment.AirWaybillHouse;

            ertsRow.AirWaybillPrefix(consignment.AirWaybillPrefix).AirWaybillMaster(consignment.AirWaybillMaster).AirWaybillHouse(house).ConsignmentCategoryID(consignmentCategory.ConsignmentCategoryID).ParentErtsInventoryID(parentErtsInventoryId).BadgeID(badgeId).CreatedOn(createdOn).CreatedBy(Guid.Empty).ErtsInventoryStatusID(ErtsInventoryStatusEnum.ConsignmentCreated).Insert();

            UpdateRelatedConsignments(manager, consignmentCategory, consignment, dataContext);

            if (string.IsNullOrEmpty(consignment.AirWaybillSplitReference))
                FindChildRecords(dataContext, primaryKey, badgeId, consignment.AirWaybillPrefix, consignment.AirWaybillMaster, consignment.AirWaybillHouse, manager);

            UpdateCommunityHandlingCodes(dataContext, consignment, primaryKey);

            dataContext.SaveChanges();

            return primaryKey;
        }

        /// <summary>
        /// Points every record returned by the child query for this badge and air waybill at
        /// parentId. The house passed in is the raw value, not the whitespace-normalised one stored
        /// on the new row.
        /// </summary>
        private static void FindChildRecords(DataContext context, Guid parentId, Guid badgeId, string prefix, string master, string house, PersistenceManager manager)
        {
            RdbQuery query = ErtsInventoryQueries.GetChildInventoryRecords(badgeId, prefix, master, house);
            var childRecordList = manager.GetEntities<ErtsInventory>(query);

            foreach (var record in childRecordList)
            {
                context.ErtsInventory(record.ErtsInventoryID).ParentErtsInventoryID(parentId).Update();
            }
        }

        /// <summary>
        /// Uses local server time, not UTC.
        /// </summary>
        private DateTime GetCreationDateTime()
        {
            return DateTime.Now;
        }

        /// <summary>
        /// House and pre-arrival house link to a master, split basic to a basic record, and split
        /// house to a house record. Every other category gets no parent.
        /// </summary>
        private static Guid? GetParentErtsInventoryId(ConsignmentCategory consignmentCategory, PersistenceManager manager, CcsukInventoryQuery.ResponseConsignment consignment)
        {
            if (consignmentCategory == ConsignmentCategoryDataRow.HouseConsignment(manager) || consignmentCategory == ConsignmentCategoryDataRow.PreArrivalHouseConsignment(manager))
                return GetParentErtsInventoryIdForHouse(manager, consignment);

            if (consignmentCategory == ConsignmentCategoryDataRow.SplitBasicConsignment(manager))
                return GetParentErtsInventoryIdForSplitBasic(manager, consignment);

            if (consignmentCategory == ConsignmentCategoryDataRow.SplitHouseConsignment(manager))
                return GetParentErtsInventoryIdForSplitHouse(manager, consignment);

            return null;
        }

        private static Guid? GetParentErtsInventoryIdForSplitHouse(PersistenceManager manager, CcsukInventoryQuery.ResponseConsignment consignment)
        {
            
            // select the house inventory if and only if there have been no splits

            string shedCode = consignment.ShedCode;
            string destinationIataCode = consignment.AirportOfArrival;
            string awbIataPrefix = consignment.AirWaybillPrefix;

            string awbMasterNumber = consignment.AirWaybillMaster;
            string awbHouseNumber = consignment.AirWaybillHouse;


            IEntityQuery query = ErtsInventoryQueries.GetErtsInventoryHouseRecordWithoutSplits(
                shedCode, 
                destinationIataCode, 
                awbIataPrefix, 
                awbMasterNumber, 
                awbHouseNumber);

            ErtsInventory ertsInventory = manager.GetEntity<ErtsInventory>(query);
            
            // A missing match yields a null parent rather than an error.
            return ertsInventory.IsBusinessObjectNull() ? null : (Guid?)ertsInventory.ErtsInventoryID;
        }

        private static Guid? GetParentErtsInventoryIdForSplitBasic(PersistenceManager manager, CcsukInventoryQuery.ResponseConsignment consignment)
        {
            
            // select the basic inventory if and only if there have been no splits

            string shedCode = consignment.ShedCode;
            string destinationIataCode = consignment.AirportOfArrival;
            string awbIataPrefix = consignment.AirWaybillPrefix;

            string awbMasterNumber = consignment.AirWaybillMaster;

            IEntityQuery query = ErtsInventoryQueries.GetErtsInventoryBasicRecordWithoutSplits(
                shedCode, 
                destinationIataCode, 
                awbIataPrefix, 
                awbMasterNumber);

            ErtsInventory ertsInventory = manager.GetEntity<ErtsInventory>(query);
            
            return ertsInventory.IsBusinessObjectNull() ? null : (Guid?)ertsInventory.ErtsInventoryID;
        }

        /// <summary>
        /// Uses the same master query as UpdateConsignmentForSuperiorIfFound, so the parent chosen
        /// here is the record that method may then promote.
        /// </summary>
        private static Guid? GetParentErtsInventoryIdForHouse(PersistenceManager manager, CcsukInventoryQuery.ResponseConsignment consignment)
        {
            // select the Master inventory if and only if there have been no houses

            string shedCode = consignment.ShedCode;
            string destinationIataCode = consignment.AirportOfArrival;
            string awbIataPrefix = consignment.AirWaybillPrefix;

            string awbMasterNumber = consignment.AirWaybillMaster;

            IEntityQuery query = ErtsInventoryQueries.GetErtsInventoryMasterRecordWithoutHouses(
                shedCode, 
                destinationIataCode, 
                awbIataPrefix, 
                awbMasterNumber);

            ErtsInventory ertsInventory = manager.GetEntity<ErtsInventory>(query);

            return ertsInventory.IsBusinessObjectNull() ? null : (Guid?)ertsInventory.ErtsInventoryID;
        }

        /// <summary>
        /// New keys come from GuidComb.NewComb.
        /// </summary>
        private Guid MakePrimaryKey()
        {
            return GuidComb.NewComb();
        }

        /// <summary>
        /// Refreshes an existing row without changing its air waybill, category, parent, badge or
        /// creation data. The message is passed on so the pre-arrival flag can come from its
        /// processing indicators.
        /// </summary>
        public void UpdateErtsInventoryFromResponseConsignment(Guid ertsInventoryId, CcsukInventoryQuery.ResponseConsignment consignment, IEdiMessage ediMessage)
        {
            PersistenceManager manager = new PersistenceManagerFactory().CreatePersistenceManager();
            DataContext dataContext = DirectDataAccessFactory.Create();
            IErtsInventoryDirectDataRow ertsRow = dataContext.ErtsInventory(ertsInventoryId);

            PopulateErtsInventory(ertsRow, consignment, manager, ertsInventoryId, ediMessage);

            UpdateCommunityHandlingCodes(dataContext, consignment, ertsInventoryId);

            // Update runs after PopulateErtsInventory has set the fields on ertsRow.
            ertsRow.Update();

            dataContext.SaveChanges();
        }

        /// <summary>
        /// Fills fields common to insert and update. Where the response lacks a value, the stored
        /// row's value, looked up by ertsInventoryId, is written back instead, so absent response
        /// data does not blank a stored field.
        /// </summary>
        private static void PopulateErtsInventory(IErtsInventoryDirectDataRow ertsDataRow, CcsukInventoryQuery.ResponseConsignment consignment, PersistenceManager manager, Guid ertsInventoryId, IEdiMessage ediMessage)
        {
          
            ErtsInventory inventoryToUpdate = manager.GetEntity<ErtsInventory>(new PrimaryKey(typeof(ErtsInventory), ertsInventoryId));

            AirCarrier carrier= manager.GetEntity<AirCarrier>(Sequoia.BusinessObjectModel.RdbLibrary.AirCarrierQueries.GetAirCarrierFromCode(consignment.CarrierCode));
            // An unknown carrier code gives a null carrier id.
            var carrierId = carrier.IsBusinessObjectNull() ? null : (Guid?)carrier.AirCarrierID;

            CustomsStatus customsStatus = manager.GetEntity<CustomsStatus>(RdbQueryLibrary.GetCustomsStatusByCode(consignment.CustomsActionCode));

            Guid? customsStatusId = null;

            string customsSummaryText = string.Empty;

            // If the response's customs action code matches no status, the stored status and text
            // are kept when a stored row exists. Otherwise they end up null and empty.
            if (customsStatus.IsBusinessObjectNull())
            {
                if (!inventoryToUpdate.IsBusinessObjectNull())
                {
                    // Guid.Empty is treated as no status and stored as null.
                    customsStatusId = inventoryToUpdate.CustomsStatusID == Guid.Empty ? null : inventoryToUpdate.CustomsStatusID;
                    customsSummaryText = inventoryToUpdate.CustomsSummaryText;
                }
            }                           
            else
            {
                customsStatusId = customsStatus.CustomsStatusID == Guid.Empty ? null : (Guid?)customsStatus.CustomsStatusID;

                // With a known status the text comes from the response, even if that text is
                // empty.
                customsSummaryText = consignment.CustomsActionText;
            }

            Guid? destinationUnLocationId = null;

            // An empty IATA code skips the lookup; an unmatched code gives null. In both cases the
            // stored location is used further down.
            if (!string.IsNullOrEmpty(consignment.DestinationIataCode))
            {
                UnLocation unLocation = manager.GetEntity<UnLocation>(Sequoia.BusinessObjectModel.RdbLibrary.UnLocationQueries.GetUnLocationFromIataPortCode(consignment.DestinationIataCode));
                destinationUnLocationId = unLocation.IsBusinessObjectNull() ? null : (Guid?)unLocation.UnLocationID;
            }

            Guid? originUnLocationId = null;

            if (!string.IsNullOrEmpty(consignment.OriginIataCode))
            {
                UnLocation unLocation = manager.GetEntity<UnLocation>(Sequoia.BusinessObjectModel.RdbLibrary.UnLocationQueries.GetUnLocationFromIataPortCode(consignment.OriginIataCode));
                originUnLocationId = unLocation.IsBusinessObjectNull() ? null : (Guid?)unLocation.UnLocationID;
            }

            SdcCode sdcCode = manager.GetEntity<SdcCode>(Sequoia.BusinessObjectModel.RdbLibrary.SdcCodeQueries.GetSdcCodeFromCode(consignment.ShipmentDescriptionCode));
            var sdcCodeId = sdcCode.IsBusinessObjectNull() ? null : (Guid?)sdcCode.SdcCodeID;

            Guid? agentId = null;

            // With no nominated agent code, the agent is taken from the role of the default badge
            // found for the shed code and arrival airport. If that default badge is missing,
            // agentId stays null.
            if (string.IsNullOrEmpty(consignment.NominatedAgentCode))
            {

                Badge badge = manager.GetEntity<Badge>(
                    Sequoia.BusinessObjectModel.RdbLibrary.BadgeQueries.GetErtsBadgeByCodeAndLocationQuery(
                        consignment.ShedCode,
                        consignment.AirportOfArrival));

                if (!badge.DefaultBadge.IsBusinessObjectNull())
                {

                    Agent agent = manager.GetEntity<Agent>(
                        Sequoia.BusinessObjectModel.RdbLibrary.AgentQueries.GetAgentFromCode(
                            badge.DefaultBadge.Role));

                    agentId = agent.AgentID;
                }
            }
            else
            {

                var agent = manager.GetEntity<Agent>(Sequoia.BusinessObjectModel.RdbLibrary.AgentQueries.GetAgentFromCode(consignment.NominatedAgentCode));
                agentId = agent.AgentID;
            }

            bool isPreArrival = CheckIsPrearrival(ediMessage, consignment);

            // PiecesReceived defaults to 0 when the response gives none. The other fields in this
            // chain are written as received, nulls included.
            ertsDataRow.SdcCodeID(sdcCodeId)
                .CustomsStatusID(customsStatusId)
                .CustomsSummaryText(customsSummaryText)
                .CustomsSummaryTime(consignment.LastCustomsActionDateTime)
                .Status1Set(consignment.Status1DateTime)
                .NominatedAgentID(agentId)
                .PiecesReceived(consignment.NumberOfPiecesReceived ?? 0)
                .TemporaryStorageEndDate(consignment.TemporaryStorageEndDate);

            // Goods description is written only when no stored description exists, so an existing
            // one is never overwritten. An empty response value becomes ".".
            if (inventoryToUpdate.IsBusinessObjectNull() || string.IsNullOrEmpty(inventoryToUpdate.GoodsDescription))
                ertsDataRow.GoodsDescription(!string.IsNullOrEmpty(consignment.GoodsDescription) ? consignment.GoodsDescription : ".");

            // Weight, expected pieces, origin and destination fall back to the stored row when the
            // response has no value. For example, a null NumberOfPiecesExpected keeps the stored
            // count.
            ertsDataRow.GrossWeight(consignment.GrossWeight.HasValue==false?inventoryToUpdate.GrossWeight:(decimal?)consignment.GrossWeight.Value);
            ertsDataRow.PiecesExpected(consignment.NumberOfPiecesExpected == null ? inventoryToUpdate.PiecesExpected : consignment.NumberOfPiecesExpected.Value);
            ertsDataRow.OriginLocationID(originUnLocationId.HasValue ? originUnLocationId.Value : inventoryToUpdate.OriginUnLocationID);
            ertsDataRow.DestinationLocationID(destinationUnLocationId.HasValue ? destinationUnLocationId.Value : inventoryToUpdate.DestinationUnLocationID);

            // The flag is written only while the stored row is not pre-arrival, so this method can
            // set it but never clear it.
            if(!inventoryToUpdate.IsPreArrival)
            ertsDataRow.IsPreArrival(isPreArrival);

            // Carrier and flight details are written only for arrived consignments; otherwise the
            // row keeps its existing values.
            if (consignment.ArrivalDateTime != null)
            {
                ertsDataRow.CarrierID(carrierId).FlightDate(consignment.ArrivalDateTime).FlightNumber(consignment.FlightNumber);
            }                                 
        }

        /// <summary>
        /// When the message is not a CukFsaMessage, including a null message, pre-arrival means
        /// ArrivalDateTime is null. Otherwise it is true if any general indicator in any document
        /// detail has the coded processing indicator "PAI".
        /// </summary>
        private static bool CheckIsPrearrival(IEdiMessage ediMessage, CcsukInventoryQuery.ResponseConsignment consignment)
        {
            var response = ediMessage as CukFsaMessage;

            var isPrearrival = response == null ?
                consignment.ArrivalDateTime == null :
                response.DocumentAndMessageDetails
                .SelectMany(doc => doc.GeneralIndicators, (doc, gis) => new { doc, gis })
                .Where(d => d.gis.CodedProcessingIndicator == "PAI")
                .Select(d => d.gis).Any();
            return isPrearrival;
        }


        /// <summary>
        /// Only house and pre-arrival house consignments change another record's category; other
        /// categories do nothing.
        /// </summary>
        private static void UpdateRelatedConsignments(PersistenceManager manager, ConsignmentCategory consignmentCategory, CcsukInventoryQuery.ResponseConsignment consignment, DataContext dataContext)
        {
            if (consignmentCategory == ConsignmentCategoryDataRow.HouseConsignment(manager))
                UpdateConsignmentForSuperiorIfFound(manager, consignment, dataContext);
            else if (consignmentCategory == ConsignmentCategoryDataRow.PreArrivalHouseConsignment(manager))
                UpdateConsignmentForPreArrivalSuperiorIfFound(manager, consignment, dataContext);
        }

        /// <summary>
        /// Finds the master record that has no houses yet and re-categorises it as a pre-arrival
        /// master.
        /// </summary>
        private static void UpdateConsignmentForPreArrivalSuperiorIfFound(PersistenceManager manager, CcsukInventoryQuery.ResponseConsignment consignment, DataContext dataContext)
        {

            string shedCode = consignment.ShedCode;
            string destinationIataCode = consignment.AirportOfArrival;
            string awbIataPrefix = consignment.AirWaybillPrefix;

            string awbMasterNumber = consignment.AirWaybillMaster;
            IEntityQuery query = ErtsInventoryQueries.GetErtsInventoryMasterRecordWithoutHouses(
                shedCode, 
                destinationIataCode, 
                awbIataPrefix, 
                awbMasterNumber);

            ErtsInventory superiorInventory = manager.GetEntity<ErtsInventory>(query);

            ConsignmentCategory consignmentCategory = ConsignmentCategoryDataRow.PreArrivalMasterConsignment(manager);

            // Nothing is written when no record matches or it already has the target category.
            if (superiorInventory.IsBusinessObjectNull() || superiorInventory.ConsignmentCategory == consignmentCategory) return;

            dataContext.ErtsInventory(superiorInventory.ErtsInventoryID).ConsignmentCategoryID(consignmentCategory.ConsignmentCategoryID).Update();
        }

        /// <summary>
        /// Same as the pre-arrival version, but promotes the found record to a plain master
        /// consignment.
        /// </summary>
        private static void UpdateConsignmentForSuperiorIfFound(PersistenceManager manager, CcsukInventoryQuery.ResponseConsignment consignment, DataContext dataContext)
        {

            string shedCode = consignment.ShedCode;
            string destinationIataCode = consignment.AirportOfArrival;
            string awbIataPrefix = consignment.AirWaybillPrefix;

            string awbMasterNumber = consignment.AirWaybillMaster;
            IEntityQuery query = ErtsInventoryQueries.GetErtsInventoryMasterRecordWithoutHouses(
                shedCode, 
                destinationIataCode, 
                awbIataPrefix, 
                awbMasterNumber);

            ErtsInventory superiorInventory = manager.GetEntity<ErtsInventory>(query);

            ConsignmentCategory consignmentCategory = ConsignmentCategoryDataRow.MasterConsignment(manager);

            if (superiorInventory.IsBusinessObjectNull() || superiorInventory.ConsignmentCategory == consignmentCategory) return;

            dataContext.ErtsInventory(superiorInventory.ErtsInventoryID).ConsignmentCategoryID(consignmentCategory.ConsignmentCategoryID).Update();
        }

        /// <summary>
        /// Tests run in a fixed order, and the first match decides. For example, a response with no
        /// arrival time is pre-arrival even if it also has a split reference. Arrived with split
        /// "A" and house "H1" gives split house. Arrived with no split, no house and 0 expected
        /// pieces gives unidentified freight.
        /// </summary>
        private ConsignmentCategory GetConsignmentCategoryFromQueryResponse(PersistenceManager manager, CcsukInventoryQuery.ResponseConsignment consignment)
        {
            // Whitespace-only houses count as no house, matching the normalisation applied before
            // the insert.
            bool isHouse = !string.IsNullOrWhiteSpace(consignment.AirWaybillHouse);
            bool isSplit = !string.IsNullOrEmpty(consignment.AirWaybillSplitReference);
            bool isPreArrival = consignment.ArrivalDateTime == null;
            // A null expected-piece count is not 0, so it does not mark the consignment as having
            // no freight.
            bool hasNoFreight = consignment.NumberOfPiecesExpected == 0;


            if (isPreArrival)
                return GetConsignmentCategoryFromQueryResponseForPreArrival(isHouse, manager, consignment);

            if (isSplit)
                return GetConsignmentCategoryFromQueryResponseForSplit(isHouse, manager);

            if (isHouse)
                return ConsignmentCategoryDataRow.HouseConsignment(manager);

            if (hasNoFreight)
                return ConsignmentCategoryDataRow.UnidentifiedFreight(manager);

            // Reached only for arrived, unsplit, non-house consignments with freight or an unknown
            // piece count.
            return SetCategoryBasedOnSubordinateRecordsExistanceForSuperior(manager, consignment);
        }

        /// <summary>
        /// Looks up existing records with the same shed, arrival airport, prefix and master. Only
        /// the first returned record is examined.
        /// </summary>
        private static ConsignmentCategory SetCategoryBasedOnSubordinateRecordsExistanceForSuperior(PersistenceManager manager, CcsukInventoryQuery.ResponseConsignment consignment)
        {
            string shedCode = consignment.ShedCode;
            string destinationIataCode = consignment.AirportOfArrival;
            string awbIataPrefix = consignment.AirWaybillPrefix;
            string awbMasterNumber = consignment.AirWaybillMaster;
            IEntityQuery query = ErtsInventoryQueries.GetErtsInventoryRecordsByPrefixAndMaster(
                shedCode, 
                destinationIataCode, 
                awbIataPrefix, 
                awbMasterNumber);

            var subordinateRecordList = manager.GetEntities<ErtsInventory>(query);

            // No records gives basic. A first record with a split reference also gives basic.
            // Otherwise the result is master: for example, two records where the first has no
            // split reference.
            return subordinateRecordList.Count == 0 || !string.IsNullOrEmpty(subordinateRecordList[0].AirWaybillSplitReference)
                ? ConsignmentCategoryDataRow.BasicConsignment(manager)
                : ConsignmentCategoryDataRow.MasterConsignment(manager);
        }

        /// <summary>
        /// A pre-arrival house needs no lookup. A non-house becomes pre-arrival master when any
        /// record with its prefix and master exists, otherwise pre-arrival basic.
        /// </summary>
        private static ConsignmentCategory GetConsignmentCategoryFromQueryResponseForPreArrival(bool isHouse, PersistenceManager manager, CcsukInventoryQuery.ResponseConsignment consignment)
        {
            if (isHouse)
                return ConsignmentCategoryDataRow.PreArrivalHouseConsignment(manager);

            string shedCode = consignment.ShedCode;
            string destinationIataCode = consignment.AirportOfArrival;
            string awbIataPrefix = consignment.AirWaybillPrefix;
            string awbMasterNumber = consignment.AirWaybillMaster;
            IEntityQuery query = ErtsInventoryQueries.GetErtsInventoryRecordsByPrefixAndMaster(
                shedCode, 
                destinationIataCode, 
                awbIataPrefix, 
                awbMasterNumber);

            var records = manager.GetEntities<ErtsInventory>(query);

            return records.Count == 0 
                ? ConsignmentCategoryDataRow.PreArrivalBasicConsignment(manager) 
                : ConsignmentCategoryDataRow.PreArrivalMasterConsignment(manager);          
        }

        /// <summary>
        /// The only thing distinguishing the two split categories is whether a house number is
        /// present.
        /// </summary>
        private static ConsignmentCategory GetConsignmentCategoryFromQueryResponseForSplit(bool isHouse, PersistenceManager manager)
        {
            return isHouse ? ConsignmentCategoryDataRow.SplitHouseConsignment(manager) 
                : ConsignmentCategoryDataRow.SplitBasicConsignment(manager);
        }

        /// <summary>
        /// Replaces the handling codes of an inventory row: every existing code row for the id is
        /// deleted, then one row is inserted per code in the response.
        /// </summary>
        private void UpdateCommunityHandlingCodes(DataContext context, CcsukInventoryQuery.ResponseConsignment consignment, Guid ertsInventoryId)
        {
            IQuanebexCommunityHandlingCodeViewDirectDataRow row;
            
            // This row, keyed on Guid.Empty, is used only to issue the delete. The WHERE clause
            // selects rows by ErtsInventoryID, not by that key.
            row = context.CommunityHandlingCodeView(Guid.Empty);

            row.Delete(" WHERE [ErtsInventoryID] = '" + string.Format("{0}'", ertsInventoryId));

            // A null code list leaves the inventory with no handling codes after the delete, the
            // same outcome as an empty list.
            if (consignment.CommunityHandlingCodes != null)
            {
                foreach (var code in consignment.CommunityHandlingCodes)
                {
                    // Each code gets its own new key, so a code repeated in the response is
                    // inserted once per occurrence.
                    Guid commId = GuidComb.NewComb();

                    row = context.CommunityHandlingCodeView(commId);

                    row.CommunityHandlingCode(code).ErtsInventoryID(ertsInventoryId);

                    row.Insert();
                }
            }
        }
    }
}
