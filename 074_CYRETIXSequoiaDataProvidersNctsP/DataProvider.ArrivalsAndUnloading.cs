/*
 * Reads NCTS arrival and unloading-remarks records with PetaPoco and maps them into the contract
 * data objects, and updates an arrival's status. Both read methods run one joined query and let
 * PetaPoco call a callback per result row. The callback builds a single result object held in a
 * captured local: the first row creates the header, and later rows add child entries.
 * GetNctsArrival then runs extra queries on the same open connection for seals and containers,
 * using the two private helpers, and fills its movement data after that connection is disposed.
 * The update method runs one UPDATE statement inside the scope returned by database.Enlist().
 */
namespace CYRETIX.Sequoia.DataProviders.Ncts.PetaPoco
{
    using System;
    using System.Collections.Generic;
    using global::PetaPoco;
    using CYRETIX.Common.DataAccess.PetaPoco;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;
    using CYRETIX.Sequoia.DataProviders.Ncts.PetaPoco.Domain;
    using Omu.ValueInjecter;

    /// <summary>
    /// Data Provider for NCTS with PetaPoco
    /// </summary>
    public partial class DataProvider : INctsDataProvider
    {
        /// <summary>
        /// Gets the NCTS Arrival data for the arrivalId passed in.
        /// </summary>
        /// <param name="arrivalId">The arrivalId that has to be used to get the Arrival data from database</param>
        /// <returns>Returns the Arrival data that is stored in NCTS module</returns>
        public INctsArrivalData GetNctsArrival(Guid arrivalId)
        {
            // Every exception, including the not-found case below, is logged and rethrown with
            // throw; so the original stack trace is kept.
            try
            {
                // All joins are left joins, so an arrival with no party or events still returns
                // one row. Each extra party, event, incident or transhipment multiplies the rows
                // returned for the same arrival.
                var sql =
                    Sql.Builder
                    .Select("ARR.*, NP.*, EV.*, INC.*, [TRAN].*")
                    .From("[Ncts].[Arrival] ARR")
                    .LeftJoin("[Ncts].[NctsArrivalParty] NAP").On("NAP.[ArrivalID] = ARR.[ArrivalID]")
                    .LeftJoin("[Ncts].[NctsParty] NP").On("NP.[NctsPartyID] = NAP.[NctsPartyID]")
                    .LeftJoin("[Ncts].[Event] EV").On("EV.[ArrivalID] = ARR.[ArrivalID]")
                    .LeftJoin("[Ncts].[Incident] INC").On("INC.[EventID] = EV.[EventID]")
                    .LeftJoin("[Ncts].[NctsTranshipment] [TRAN]").On("[TRAN].[EventID] = EV.[EventID]")
                    .Where("ARR.[ArrivalID] = @0", arrivalId);

                // Captured by the row callback; it stays null only when the query returns no rows.
                INctsArrivalData arrivalData = null;

                Logger.Debug(x => x.Message(
                    "Invoking Database to fetch NCTS Arrival for arrival ID: [{0}]", arrivalId));
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    // PetaPoco splits each row's columns into the five pocos and calls the lambda
                    // once per row. The list of ArrivalPoco it returns is discarded, because the
                    // result is built in arrivalData.
                    database.Fetch<ArrivalPoco, NctsPartyPoco, EventPoco, IncidentPoco, NctsTranshipmentPoco, ArrivalPoco>(
                        (arrivalPoco, nctsPartyPoco, enRouteEventPoco, incidentPoco, transhipmentPoco) =>
                    {
                        // Only the first row builds the header; every later row reuses it and only
                        // contributes child data.
                        if (arrivalData == null)
                        {
                            arrivalData = new NctsArrivalData();
                            arrivalData.InjectFrom(arrivalPoco);
                            // Set by hand because InjectFrom copies only properties whose names
                            // and types match, and these names differ.
                            arrivalData.ArrivalStatus = arrivalPoco.ArrivalStatusId;
                            arrivalData.EnRouteEvents = new List<INctsArrivalEnRouteEventData>();
                        }

                        // A party counts as present only if it is non-null and has a non-empty
                        // key. Every row that has a party replaces DestinationTrader, so the last
                        // such row wins.
                        if (nctsPartyPoco != null
                            && nctsPartyPoco.NctsPartyId != Guid.Empty)
                        {
                            INctsPartyData destinationTrader = new NctsPartyData();
                            destinationTrader.InjectFrom(nctsPartyPoco);
                            // Copied explicitly because the source and target property names
                            // differ, so injection skips it.
                            destinationTrader.TraderIdentityNumber = nctsPartyPoco.TradersIdentityNumber;
                            arrivalData.DestinationTrader = destinationTrader;
                        }

                        // A row without an event stops here, so its incident and transhipment
                        // columns are never read.
                        if (enRouteEventPoco == null
                            || enRouteEventPoco.EventId == Guid.Empty)
                        {
                            return arrivalPoco;
                        }

                        INctsArrivalEnRouteEventData enRouteEventData = new NctsArrivalEnRouteEventData();
                        enRouteEventData.InjectFrom(enRouteEventPoco);
                        // One event entry is added per row that has an event. Example: one party
                        // and two events, where only event A has an incident, give two rows. Row 1
                        // creates the arrival, sets the trader and adds A with its incident. Row 2
                        // sets the trader again and adds B.
                        arrivalData.EnRouteEvents.Add(enRouteEventData);

                        if (incidentPoco != null
                            && incidentPoco.IncidentId != Guid.Empty)
                        {
                            INctsEnRouteEventIncidentData enRouteEventIncidentData =
                                new NctsEnRouteEventIncidentData();

                            enRouteEventIncidentData.InjectFrom(incidentPoco);
                            enRouteEventData.Incident = enRouteEventIncidentData;
                        }
                        
                        if (transhipmentPoco != null
                            && transhipmentPoco.NctsTranshipmentId != Guid.Empty)
                        {
                            INctsEnRouteEventTranshipmentData enRouteEventTranshipmentData =
                                new NctsEnRouteEventTranshipmentData();

                            enRouteEventTranshipmentData.InjectFrom(transhipmentPoco);
                            enRouteEventData.Transhipment = enRouteEventTranshipmentData;
                        }

                        return arrivalPoco;
                    }, sql);

                    // No rows means no arrival. The exception is thrown inside the try, so the
                    // catch below also logs it.
                    if (arrivalData == null)
                    {
                        throw new InvalidOperationException(string.Format(
                            "No Arrival exists with ArrivalID: [{0}]", arrivalId));
                    }

                    // A second pass over the collected events, run on the still-open database: one
                    // query per incident and one per transhipment. Seals are attached to the event
                    // itself, and containers to its transhipment.
                    foreach (var enRouteEventData in arrivalData.EnRouteEvents)
                    {
                        if (enRouteEventData.Incident != null)
                        {
                            // Fetch the Seals associated to the EnRoute event Incident
                            enRouteEventData.Seals =
                                GetSealsAssociatedToEnRouteEventIncident(enRouteEventData.Incident.IncidentId, database);
                        }

                        if (enRouteEventData.Transhipment != null)
                        {
                            // Fetch the Containers associated to EnRoute event Transhipment
                            enRouteEventData.Transhipment.Containers =
                                GetContainersAssociatedToEnRouteEventTranshipment(
                                    enRouteEventData.Transhipment.NctsTranshipmentId, database);
                        }
                    }
                }

                // Runs after the using block has disposed the database. It is given only the
                // arrival id, not the connection.
                arrivalData.NctsMovementData = GetNctsMovementFromArrival(arrivalId);

                return arrivalData;
            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message(
                    "An unexpected exception occurred when Update Arrival Status was invoked for NctsArrivalID: [{0}]",
                    arrivalId).Exception(exception));

                throw;
            }
        }

        /// <summary>
        /// Loads the containers of one transhipment on the caller's open database and copies only
        /// the id and container number into each result.
        /// </summary>
        private IList<INctsContainerData> GetContainersAssociatedToEnRouteEventTranshipment(
            Guid transhipmentId, IDatabase database)
        {
            var sql =
                Sql.Builder
                   .Select("*")
                   .From("[Ncts].[NctsTranshipmentContainer]")
                   .Where("[NctsTranshipmentID] = @0", transhipmentId);

            Logger.Debug(x => x.Message(
                "Invoking Database to fetch containers associated to TranshipmentID: [{0}]", transhipmentId));
            IList<NctsTranshipmentContainerPoco> containerPocos = database.Fetch<NctsTranshipmentContainerPoco>(sql);

            IList<INctsContainerData> containerDatas = new List<INctsContainerData>();
            // A null result from Fetch becomes an empty list, so callers never get null.
            if (containerPocos == null)
            {
                return containerDatas;
            }

            foreach (var containerPoco in containerPocos)
            {
                INctsContainerData containerData = new NctsContainerData
                {
                    NctsTranshipmentContainerId = containerPoco.NctsTranshipmentContainerId,
                    ContainerNumber = containerPoco.ContainerNumber
                };

                containerDatas.Add(containerData);

            }

            return containerDatas;
        }

        /// <summary>
        /// Loads the seals of one incident on the caller's database. It uses the same empty-list
        /// rule and the same two-field copy as the container helper.
        /// </summary>
        private IList<INctsSealData> GetSealsAssociatedToEnRouteEventIncident(Guid incidentId, IDatabase database)
        {
            var sql =
                Sql.Builder
                   .Select("*")
                   .From("[Ncts].[IncidentSeal]")
                   .Where("[IncidentID] = @0", incidentId);

            Logger.Debug(x => x.Message(
                "Invoking Database to fetch Seals associated to IncidentID: [{0}]", incidentId));
            IList<IncidentSealPoco> sealPocos = database.Fetch<IncidentSealPoco>(sql);

            IList<INctsSealData> sealDatas = new List<INctsSealData>();
            // Same guard as the container helper: an empty list is returned instead of null.
            if (sealPocos == null)
            {
                return sealDatas;
            }

            foreach (var sealPoco in sealPocos)
            {
                INctsSealData sealData = new NctsSealData
                {
                    IncidentSealId = sealPoco.IncidentSealId,
                    SealNumber = sealPoco.SealNumber
                };

                sealDatas.Add(sealData);
            }

            return sealDatas;
        }

        /// <summary>
        /// Update the arrival status for the specified arrival ID
        /// </summary>
        /// <param name="arrivalId">The ID of the Arrival that must be updated</param>
        /// <param name="arrivalStatusId">The current status of the Arrival report</param>
        public void UpdateNctsArrivalStatus(Guid arrivalId, Guid arrivalStatusId)
        {
            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    // The update runs inside the scope returned by Enlist, which is disposed as
                    // soon as the statement finishes.
                    using (database.Enlist())
                    {
                        Logger
                            .Debug(x => x.Message("About to Update Ncts Arrival Status for ArrivalID: [{0}]", arrivalId));

                        // Each fragment's @0 refers to that fragment's own arguments, and PetaPoco
                        // renumbers them when combining, so arrivalStatusId and arrivalId do not
                        // collide. ModifiedOn is set from DateTime.Now, the server's local time.
                        var sql = Sql.Builder
                            .Append("UPDATE [Ncts].[Arrival] SET [ArrivalStatusID] = @0, [ModifiedOn]=@1", arrivalStatusId, DateTime.Now)
                            .Where("[ArrivalID] = @0", arrivalId);

                        // If no arrival has this id, no rows are updated and no error is raised.
                        database.Execute(sql);
                    }
                }
            }
            catch (Exception exception)
            {
                // The message is logged along with the exception, and the exception is then
                // rethrown unchanged.
                Logger.Error(x => x
                    .Message(
                        "An unexpected exception occurred when Update Arrival Status was invoked for NctsArrivalID: [{0}]",
                        arrivalId)
                    .Exception(exception));
                throw;
            }
        }

        /// <summary>
        /// Gets the Unloading Remarks for the specified Id.
        /// </summary>
        /// <param name="unloadingRemarksId">
        /// The Id of the unloading remarks that needs to be fetched</param>
        /// <returns>The Unloading Remarks</returns>
        public INctsUnloadingRemarksData GetNctsUnloadingRemarks(Guid unloadingRemarksId)
        {
            // The movement is joined with an inner join, so a header without a matching movement
            // returns no rows at all. The item left join gives one row per item, or a single row
            // when there are no items.
            var sql =
                Sql.Builder
                    .Select("[UR].*, [URI].*, [NP].*, [NM].*")
                    .From("[Ncts].[NctsUnloadingRemarksHeader] [UR]")
                    .LeftJoin("[Ncts].[NctsUnloadingRemarksItem] [URI]")
                            .On("[URI].NctsUnloadingRemarksHeaderID = [UR].NctsUnloadingRemarksHeaderID")
                    .LeftJoin("[Ncts].[NctsParty] [NP]")
                            .On("[NP].[NctsPartyID] = [UR].[DestinationTraderID]")
                    .InnerJoin("[Ncts].[NctsMovement] [NM]")
                            .On("[NM].[NctsMovementID] = [UR].[NctsMovementID]")
                    .Where("[UR].NctsUnloadingRemarksHeaderID = @0", unloadingRemarksId);

            // Unlike GetNctsArrival, this method returns null when nothing is found and has no
            // try/catch, so exceptions propagate without being logged here.
            INctsUnloadingRemarksData unloadingRemarksData = null;

            using (var database = m_DatabaseProvider.GetDatabase())
            {
                using (database.Enlist())
                {
                    database.Fetch<NctsUnloadingRemarksPoco, NctsUnloadingRemarksItemPoco,
                        NctsPartyPoco, NctsMovementPoco, NctsUnloadingRemarksPoco>(
                        (unloadingRemarksPoco, unloadingRemarksItemPoco, nctsPartyPoco, nctsMovementPoco) =>
                        {
                            // The header is built from the first row only; later rows repeat the
                            // same header columns.
                            if (unloadingRemarksData == null)
                            {
                                unloadingRemarksData = new NctsUnloadingRemarksData();
                                unloadingRemarksData.InjectFrom(unloadingRemarksPoco);
                                unloadingRemarksData.Items = new List<INctsUnloadingRemarksItemData>();
                            }

                            // The trader columns repeat on every item row, so only the first row
                            // with a non-empty party key sets DestinationTrader.
                            if (unloadingRemarksData.DestinationTrader == null
                                && nctsPartyPoco != null
                                && nctsPartyPoco.NctsPartyId != Guid.Empty)
                            {
                                INctsPartyData destinationTrader = new NctsPartyData();
                                destinationTrader.InjectFrom(nctsPartyPoco);
                                destinationTrader.TraderIdentityNumber = nctsPartyPoco.TradersIdentityNumber;
                                unloadingRemarksData.DestinationTrader = destinationTrader;
                            }

                            // The movement columns also repeat on every row, so the first
                            // non-empty movement is kept.
                            if (unloadingRemarksData.NctsMovement == null
                                && nctsMovementPoco != null
                                && nctsMovementPoco.NctsMovementId != Guid.Empty)
                            {
                                INctsMovementData nctsMovement = new NctsMovementData();
                                nctsMovement.InjectFrom(nctsMovementPoco);

                                unloadingRemarksData.NctsMovement = nctsMovement;
                            }

                            // Example: a header with three items returns three rows, each adding
                            // one item. A header with no items returns one row with an absent or
                            // empty item key, which leaves Items empty.
                            if (unloadingRemarksItemPoco != null
                                && unloadingRemarksItemPoco.NctsUnloadingRemarksItemId != Guid.Empty)
                            {
                                INctsUnloadingRemarksItemData unloadingRemarksItem 
                                    = new NctsUnloadingRemarksItemData();

                                unloadingRemarksItem.InjectFrom(unloadingRemarksItemPoco);
                                unloadingRemarksData.Items.Add(unloadingRemarksItem);
                            }

                            return unloadingRemarksPoco;
                        }, sql);
                }
            }

            // Returns null when the header id does not exist or has no matching movement.
            return unloadingRemarksData;
        }
    }
}
