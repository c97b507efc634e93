using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.DataProvider.Contracts
{
    /// <summary>
    /// Shipment Data Provider Services.
    /// </summary>
    public interface IShipmentDataProvider
    {
        /// <summary>
        /// Creates a new shipment.
        /// </summary>
        /// <param name="shipmentToCreate">Shipment to create.</param>
        /// <returns>Updated shipment.</returns>
        IShipmentData CreateShipment(IShipmentData shipmentToCreate);

        /// <summary>
        /// Get a shipment instance for a supplied shipment reference.
        /// </summary>
        /// <param name="shipmentReference">The shipment reference.</param>
        /// <returns>A shipment data object.</returns>
        IShipmentData GetShipment(string shipmentReference);

        /// <summary>
        /// Get a shipment instance for a supplied shipment id.
        /// </summary>
        /// <param name="shipmentId">The shipment id.</param>
        /// <returns>A shipment data object.</returns>
        IShipmentData GetShipmentById(Guid shipmentId);

        /// <summary>
        /// Gets the latest shipment by air waybill number.
        /// </summary>
        /// <param name="airWaybillPrefix">The air waybill prefix.</param>
        /// <param name="airWaybillMaster">The master waybill number.</param>
        /// <returns>A shipment data object.</returns>
        IShipmentData GetLatestShipmentByAirWaybillNumber(string airWaybillPrefix, string airWaybillMaster);

        /// <summary>
        ///  Updates the FHL status.
        /// </summary>
        /// <param name="shipmentId">The shipment id.</param>
        /// <param name="fhlStatus">The FHL status.</param>
        void UpdateFhlStatus(Guid shipmentId, FhlStatus fhlStatus);

        /// <summary>
        /// Saves the fallback status.
        /// </summary>
        /// <param name="shipmentFallbackStatusToCreate">The shipment fallback status to create.</param>
        void SaveFallbackStatus(IShipmentFallbackStatusData shipmentFallbackStatusToCreate);

        /// <summary>
        /// Gets the shipment given a master UCR value.
        /// </summary>
        /// <param name="masterUcr">The master UCR.</param>
        /// <returns>The shipment.</returns>
        IShipmentData GetShipmentByMasterUcr(string masterUcr);

        /// <summary>
        /// Gets the shipment fallback status.
        /// </summary>
        /// <param name="shipmentId">The shipment identifier.</param>
        /// <returns>An shipment fallback status data object.</returns>
        IShipmentFallbackStatusData GetShipmentFallbackStatus(Guid shipmentId);

        /// <summary>
        /// Updates the FWB status.
        /// </summary>
        /// <param name="shipmentId">The shipment identifier.</param>
        /// <param name="fwbStatusId">The FWB status identifier.</param>
        void UpdateFwbStatus(Guid shipmentId, Guid fwbStatusId);

        /// <summary>
        /// Gets a list of finalisable shipments.
        /// </summary>
        /// <param name="shipmentTypeId">The shipment type identifier.</param>
        /// <param name="masterToMatchOn">The master to match on.</param>
        /// <param name="houseToMatchOn">The house to match on.</param>
        /// <returns>
        /// List of shipment data.
        /// </returns>
        IList<IShipmentData> GetFinalisableShipments(Guid shipmentTypeId, string masterToMatchOn = null, string houseToMatchOn = null);

        /// <summary>
        /// Gets the shipments by sequoia query.
        /// </summary>
        /// <param name="sequoiaQuery">The sequoia query.</param>
        /// <returns>A list of shipments.</returns>
        IList<IShipmentData> GetShipmentsBySequoiaQuery(ISequoiaQuery sequoiaQuery);

        /// <summary>
        ///  Updates the shipment.
        /// </summary>
        /// <param name="shipment">The shipment.</param>
        void UpdateShipment(IShipmentData shipment);

        /// <summary>
        /// Gets the shipment ids associated to consolidation and pending disassociation.
        /// </summary>
        /// <param name="consolidationIdentifier">The consolidation identifier.</param>
        /// <returns>A list of shipment identifiers.</returns>
        IList<Guid> GetShipmentsAssociatedToConsolidationAndPendingDisassociation(Guid consolidationIdentifier);

        /// <summary>
        /// Upserts the shipment mucr close to the database.
        /// </summary>
        /// <param name="mucrCloseDataDetails">The MUCR close data details.</param>
        void UpsertShipmentMucrClose(IShipmentMucrCloseData mucrCloseDataDetails);

        /// <summary>
        /// Deletes the shipment mucr closes.
        /// </summary>
        /// <param name="shipmentId">The shipment identifier.</param>
        void DeleteShipmentMucrClose(Guid shipmentId);

        /// <summary>
        /// Gets the shipment mucr close records.
        /// </summary>
        /// <returns>A list of shipment mucr closes.</returns>
        IList<IShipmentMucrCloseData> GetShipmentMucrCloseRecords();

        /// <summary>
        /// Updates the shipment mucr close.
        /// </summary>
        /// <param name="recordToClose">The record to close.</param>
        void UpdateShipmentMucrClose(IShipmentMucrCloseData recordToClose);

        /// <summary>
        /// Gets the available shipments for CTC movement.
        /// </summary>
        /// <param name="sequoiaQuery">The query.</param>
        /// <param name="pageNumber">The page number.</param>
        /// <returns>A data object of record count and list of records returned.</returns>
        IGetAvailableShipmentsForCtcMovementData GetAvailableShipmentsForCtcMovement(ISequoiaQuery sequoiaQuery, int pageNumber);
    }
}
