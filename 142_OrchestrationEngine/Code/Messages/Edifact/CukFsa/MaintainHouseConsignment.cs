/*
 * Builds a house-consignment inventory record from a consignment response, places it under the
 * given parent inventory record, and then adds one handling-code record per community handling
 * code. A badge is resolved from the shed and location codes. An agent is resolved from the
 * nominated agent, or else from the badge's default agent role, and a previous shed is resolved
 * from the old shed details when they are given. These resolved IDs and other looked-up IDs are
 * written through the context's fluent insert builder. The new inventory ID is returned to the
 * caller.
 */
using System;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery;
using CYRETIX.Sequoia.DirectDataAccess;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Code.Messages.Edifact.CukFsa
{
    internal class MaintainHouseConsignment
    {
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        
        /// <summary>
        /// Requires GrossWeight to have a value, because the cast reads .Value and throws if it is
        /// null. oldShedDetails may be null; when it is null, no previous shed or temporary storage
        /// end date is recorded.
        /// </summary>
        internal static Guid MaintainHouseRecord(ResponseConsignment consignment, Guid parentId, DataContext context, ResponseConsignment oldShedDetails)
        {
            var lookup = new LookupEntityIdentityManager();

            Logger.Trace(x => x.Message("Looking for Badge {0}{1}", consignment.ShedCode, consignment.LocationIataCode));
            var ertsBadge = lookup.GetBadge(consignment.ShedCode, consignment.LocationIataCode);

            // The later code reads ertsBadge.UnLocation and ertsBadge.DefaultBadge, so an invalid
            // badge must stop the method here.
            Guard.Check.ValidBusinessObject<Badge>(ertsBadge);

            // The ID is generated up front so that the same value keys the inventory row, appears
            // in the trace, is copied into every handling-code row and is returned.
            var newErtsInventoryId = GuidComb.NewComb();
            var insertErtsInventory = context.ErtsInventory(newErtsInventoryId);
            
            Logger.Trace(x => x.Message("Looking for Agent record {0} at {1}", consignment.NominatedAgent, ertsBadge.UnLocation.IataPortCode));
            var agent = lookup.GetAgent(consignment.NominatedAgent, ertsBadge.UnLocation.IataPortCode);
            // The fallback runs only when the nominated agent is not found and the badge has a
            // default. It looks up the default badge's Role at the same port.
            if (agent.IsBusinessObjectNull() && !ertsBadge.DefaultBadge.IsBusinessObjectNull())
            {
                Logger.Trace(x => x.Message("Agent record not found so using Badge default agent {0}{1}", ertsBadge.DefaultBadge.Role, ertsBadge.UnLocation.IataPortCode));
                agent = lookup.GetAgent(ertsBadge.DefaultBadge.Role, ertsBadge.UnLocation.IataPortCode);
            }

            // Both values stay null when no agent resolves, so NominatedAgentID and Status2Set
            // receive null.
            Guid? agentId = null;
            bool? defaultStatus2 = null;
            if (!agent.IsBusinessObjectNull())
            {
                defaultStatus2 = agent.DefaultStatus2;
                agentId = agent.AgentID;
            }

            Guid? prevShedId = null;
            if (oldShedDetails != null)
            {
                // The old shed code is paired with the current consignment's location code, not
                // with a location taken from the old details.
                var prevShed = lookup.GetShed(oldShedDetails.ShedCode, consignment.LocationIataCode);
                if (!prevShed.IsBusinessObjectNull())
                    prevShedId = prevShed.ShedID;
            }

            // A new house record always starts as ConsignmentCreated and pre-arrival, with zero
            // pieces received.
            insertErtsInventory
                .BadgeID(ertsBadge.BadgeID)
                .ParentErtsInventoryID(parentId)
                .AirWaybillPrefix(consignment.AirWaybillPrefix)
                .AirWaybillMaster(consignment.AirWaybillMaster)
                .AirWaybillHouse(consignment.AirWaybillHouse)
                .ErtsInventoryStatusID(ErtsInventoryStatusEnum.ConsignmentCreated)
                .ConsignmentCategoryID(ConsignmentCategoryEnum.HouseConsignment)
                .DestinationLocationID(ertsBadge.UnLocationID)
                .OriginLocationID(lookup.GetUnLocationId(consignment.OriginIataCode))
                .SdcCodeID(lookup.GetSdcCodeId(consignment.ShipmentDescriptionCode))
                .PreviousShedId(prevShedId)
                .CarrierID(lookup.GetAirCarrierId(consignment.CarrierCode))
                .FlightNumber(consignment.FlightNumber)
                .IsPreArrival(true)
                .GrossWeight((decimal)consignment.GrossWeight.Value)
                .PiecesExpected(consignment.NumberOfPiecesExpected)
                .PiecesReceived(0)
                .NominatedAgentID(agentId)
                .Status2Set(defaultStatus2)
                .ExternalReference(consignment.AgentReference)
                .CreatedOn(DateTime.Now)
                .CreatedBy(Guid.Empty);
            
            if (oldShedDetails != null)
                insertErtsInventory.TemporaryStorageEndDate(oldShedDetails.TemporaryStorageEndDate);
            if (!string.IsNullOrEmpty(consignment.GoodsDescription))
                insertErtsInventory.GoodsDescription(consignment.GoodsDescription);
            // One arrival value fills both FlightDate and P5ArrivalDate. Without it, neither is
            // set.
            if (consignment.ArrivalDateTime != null)
            {
                insertErtsInventory.FlightDate(consignment.ArrivalDateTime.Value);
                insertErtsInventory.P5ArrivalDate(consignment.ArrivalDateTime.Value);
            }

            Logger.Trace(x => x.Message("Inserting new IErtsInventoryDirectDataRow with ID [{0}]", newErtsInventoryId));
            // The inventory row is inserted before the handling-code rows that reference
            // newErtsInventoryId.
            insertErtsInventory.Insert();

            // A null list adds no codes. Each entry, duplicates included, gets its own row with a
            // fresh ID.
            if (consignment.CommunityHandlingCodes != null)
            {
                foreach (var code in consignment.CommunityHandlingCodes)
                {
                    var communityHandlingCodeId = GuidComb.NewComb();
                    var insertCommunityHandlingCode = context.CommunityHandlingCodeView(communityHandlingCodeId);

                    insertCommunityHandlingCode.ErtsInventoryID(newErtsInventoryId).CommunityHandlingCode(code);

                    Logger.Trace(x => x.Message("Inserting new community handling code row id: {0}", communityHandlingCodeId));
                    insertCommunityHandlingCode.Insert();
                }
            }

            return newErtsInventoryId;
        }
    }
}
