/*
 * Creates a master inventory record from a parsed consignment when none exists, and recalculates a
 * master's expected-piece and gross-weight totals from its children. MaintainMasterRecord either
 * returns the existing master's id untouched or builds a new ErtsInventory row, resolving badge,
 * agent, previous shed, origin, carrier and SDC code through one LookupEntityIdentityManager. It
 * inserts that row, then inserts one community handling code row per code, keyed to the new id.
 * UpdateTotals sums the existing master's child rows, adds the incoming consignment's figures and
 * writes the result onto the row for parentId.
 */
using System;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.DirectDataAccess;
using CcsukInventoryQuery = CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Code.Messages.Edifact.CukFsa
{
    class MaintainMasterConsignment
    {
        /// <summary>
        /// Shared by both static methods; the logger category comes from the declaring type via
        /// reflection.
        /// </summary>
        [NonSerialized]
        private static readonly ILoggingService Logger =
            new LoggingService(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Update or insert a new master consignment record
        /// </summary>
        /// <param name="consignment">The parsed consignment from the file</param>
        /// <param name="context">The data context</param>
        /// <param name="oldShedDetails">If the Shed has changed use this to get the previous shed id</param>
        /// <param name="existingMaster">If not null this is the existing master consignment and its id is returned</param>
        /// <returns>The Guid of the Master Erts Inventory row</returns>
        internal static Guid MaintainMasterRecord(CcsukInventoryQuery.ResponseConsignment consignment,
            DataContext context, CcsukInventoryQuery.ResponseConsignment oldShedDetails, ErtsInventory existingMaster)
        {
            // An existing master short-circuits the method: nothing is looked up or written, and
            // community handling codes are not added again.
            if (!existingMaster.IsBusinessObjectNull())
            {
                Logger.Trace(x=>x.Message("Found existing record with ID: {0}", existingMaster.ErtsInventoryID));
                
                return existingMaster.ErtsInventoryID;
            }

            Logger.Trace(x=>x.Message("No existing master found so we'll create a new one"));
            
            // Generated up front because the same id keys both the master row and each handling
            // code row inserted after it.
            var masterId = GuidComb.NewComb();

            Logger.Trace(x=>x.Message("Creating new master record with id: {0}", masterId));
                
            var masterRow = context.ErtsInventory(masterId);

            var looker = new LookupEntityIdentityManager();

            Logger.Trace(x => x.Message("Looking up the erts badge for {0} {1}", consignment.ShedCode, consignment.AirportOfArrival));

            var ertsBadge = looker.GetBadge(consignment.ShedCode, consignment.AirportOfArrival);

            // The badge is checked by the guard before any row is inserted, since its location, id
            // and default badge are all used below.
            Guard.Check.ArgumentIsValidBusinessObject<Badge>(ertsBadge, "ertsBadge");
            Logger.Trace(x => x.Message("Getting agent for code {0}{1}", consignment.NominatedAgent, ertsBadge.UnLocation.IataPortCode));
            var defaultAgent = looker.GetAgent(consignment.NominatedAgent, ertsBadge.UnLocation.IataPortCode);
            // Fallback when the nominated agent is not found and the badge has a default badge:
            // the agent is looked up again by that badge's Role at the same port. If both lookups
            // miss, agentId and agentStatus stay null.
            if (defaultAgent.IsBusinessObjectNull() && !ertsBadge.DefaultBadge.IsBusinessObjectNull())
            {
                Logger.Trace(x => x.Message("Couldn't find the nominated agent, use the default one from the shed if there is one {0} {1}", ertsBadge.DefaultBadge.Role, ertsBadge.UnLocation.IataPortCode));
                defaultAgent = looker.GetAgent(ertsBadge.DefaultBadge.Role, ertsBadge.UnLocation.IataPortCode);
            }

            // Nullable so that a missing agent leaves NominatedAgentID and Status2Set null rather
            // than writing a default value.
            bool? agentStatus = default(bool?);
            Guid? agentId = default(Guid?);
            if (!defaultAgent.IsBusinessObjectNull())
            {
                agentStatus = defaultAgent.DefaultStatus2;
                agentId = defaultAgent.AgentID;
            }

            // If the Shed changed, find the previous shed and store the ID
            Guid? previousShedId = default(Guid?);
            // The old shed is looked up by its own code at the new consignment's LocationIataCode;
            // if no shed matches, PreviousShedId stays null.
            if (oldShedDetails != null)
            {
                var oldShed = looker.GetShed(oldShedDetails.ShedCode, consignment.LocationIataCode);
                if (!oldShed.IsBusinessObjectNull())
                    previousShedId = oldShed.ShedID;
            }

            // Origin, SDC code and carrier are looked up inline while the row is built. The
            // category follows AirWaybillHouse: an empty house number gives MasterConsignment,
            // while a value such as "H123" gives HouseConsignment.
            masterRow
            .AirWaybillPrefix(consignment.AirWaybillPrefix)
            .AirWaybillMaster(consignment.AirWaybillMaster)
            .BadgeID(ertsBadge.BadgeID)
            .OriginLocationID(looker.GetUnLocationId(consignment.OriginIataCode))
            .DestinationLocationID(ertsBadge.UnLocationID)
            .ErtsInventoryStatusID(ErtsInventoryStatusEnum.PreArrivalCreated) // Always expecting cargo
            .ConsignmentCategoryID(string.IsNullOrEmpty(consignment.AirWaybillHouse) ?
            ConsignmentCategoryEnum.MasterConsignment : // No House AWB is a master
            ConsignmentCategoryEnum.HouseConsignment) // A house AWB on a Master is an MAWB
            .SdcCodeID(looker.GetSdcCodeId(consignment.ShipmentDescriptionCode))
            .PreviousShedId(previousShedId)
            .IsPreArrival(true)
            .GrossWeight((decimal)consignment.GrossWeight)
            .PiecesExpected(consignment.NumberOfPiecesExpected)
            .PiecesReceived(0) // Always starts at 0
            .NominatedAgentID(agentId)
            .CarrierID(looker.GetAirCarrierId(consignment.CarrierCode))
            .FlightNumber(consignment.FlightNumber)
            .Status2Set(agentStatus)
            .ExternalReference(consignment.AgentReference)
            .CreatedOn(DateTime.Now)
            .CreatedBy(Guid.Empty); 

            // TemporaryStorageEndDate is carried over only when old shed details are supplied;
            // otherwise it is left unset.
            if(oldShedDetails!=null)
                masterRow.TemporaryStorageEndDate(oldShedDetails.TemporaryStorageEndDate);

            // Only store the goods description here if its a master as this is the description of the master AWB
            // otherwise its stored on the child record value for GoodsDescription
            if (!string.IsNullOrEmpty(consignment.GoodsDescription) &&
                string.IsNullOrEmpty(consignment.AirWaybillHouse))
                masterRow.GoodsDescription(consignment.GoodsDescription);

            // One arrival date-time feeds both FlightDate and P5ArrivalDate; when it is absent,
            // neither is set.
            if (consignment.ArrivalDateTime.HasValue)
            {
                masterRow.FlightDate(consignment.ArrivalDateTime ?? default(DateTime?));
                masterRow.P5ArrivalDate(consignment.ArrivalDateTime ?? default(DateTime?));
            }

            Logger.Trace(x=>x.Message("Inserting new row id: {0}", masterId));
            
            // The master is inserted first so that the handling code rows that reference masterId
            // follow it.
            masterRow.Insert();
            
            // A null list inserts nothing; each code in the list, duplicates included, gets its
            // own row with a fresh id.
            if (consignment.CommunityHandlingCodes != null)
            {
                foreach (var communityHandlingCode in consignment.CommunityHandlingCodes)
                {
                    // If we have community handling codes insert them for this record
                    var quanebexCommunityHandlingCodeId = GuidComb.NewComb();
                    
                    var row = context.CommunityHandlingCodeView(quanebexCommunityHandlingCodeId);
                    
                    row.ErtsInventoryID(masterId)
                    .CommunityHandlingCode(communityHandlingCode);
                    
                    Logger.Trace(x=>x.Message("Inserting new community handling code row id: {0}", quanebexCommunityHandlingCodeId));
                    
                    row.Insert();
                }
            }
                
            return masterId;
        }

        /// <summary>
        /// Sets the parent's PiecesExpected and GrossWeight to the sums over existingMaster's
        /// current children plus the incoming consignment, and resets PiecesReceived to 0. Example:
        /// children with 3 and 5 pieces weighing 10.0 and 12.5, plus an incoming 2 pieces at 4.5,
        /// give 10 pieces and 27.0.
        /// </summary>
        internal static void UpdateTotals(Guid parentId, CcsukInventoryQuery.ResponseConsignment consignment,DataContext context, ErtsInventory existingMaster)
        {
            var totalNpx = existingMaster.ChildErtsInventories.Sum(f => f.PiecesExpected);
            var totalGross = existingMaster.ChildErtsInventories.Sum(f => f.GrossWeight);
            
            // Calculate the new totals
            Logger.Trace(x => x.Message("Updating from {0}-{1} {2}", consignment.AirWaybillPrefix, consignment.AirWaybillMaster, consignment.AirWaybillHouse));
            Logger.Trace(x => x.Message("Adding {0} to Npx, {1} to gross weight", consignment.NumberOfPiecesExpected, consignment.GrossWeight));

            var newTotalNpx = totalNpx + consignment.NumberOfPiecesExpected;
            // GrossWeight is cast to decimal to match the summed child weights.
            var newGrossWeight = totalGross + (decimal) consignment.GrossWeight;

            // Update the new totals onto the master
            Logger.Trace(x => x.Message("Setting Total Npx = {0}, Total Npr = 0, GrossWeight = {1} on record ID: {2}", newTotalNpx, newGrossWeight, existingMaster.ErtsInventoryID));

            // Totals are read from existingMaster's children but written to the row keyed by
            // parentId, updating only these three columns.
            context.ErtsInventory(parentId).PiecesExpected(newTotalNpx).PiecesReceived(0).GrossWeight(newGrossWeight).Update();
        }
    }
}
