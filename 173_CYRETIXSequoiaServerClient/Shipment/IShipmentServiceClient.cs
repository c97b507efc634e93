namespace CYRETIX.Sequoia.Server.Client.Shipment
{
    using System;
    using System.Collections.Generic;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities.Query;
    using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
    using CYRETIX.Sequoia.Common.Domain.Entities.Task;
    using CYRETIX.Sequoia.Common.Domain.Enum;
    using CYRETIX.Sequoia.Common.Domain.Events;

    public interface IShipmentServiceClient : IServiceClient
    {
        #region Public Methods

        /// <summary>
        /// Create a shipment
        /// </summary>
        /// <param name="shipmentToCreate"> Shipment to create </param>
        IShipment CreateShipment(IShipment shipmentToCreate);

        /// <summary>
        /// Get a shipment
        /// </summary>
        /// <param name="shipmentReference"> Shipment reference </param>
        /// <returns>a shipment</returns>
        IShipment GetShipment(string shipmentReference);

        /// <summary>
        /// Get a shipment
        /// </summary>
        /// <param name="shipmentId"> Shipment Identifier</param>
        IShipment GetShipment(Guid shipmentId);

        /// <summary>
        /// Get a shipment
        /// </summary>
        /// <param name="sequoiaQuery"> Query for shipment </param>
        IShipment GetShipmentBySequoiaQuery(ISequoiaQuery sequoiaQuery);

        /// <summary>
        /// Updates a shipment
        /// </summary>
        /// <param name="shipmentToUpdate"> Shipment to update </param>
        void UpdateShipment(IShipment shipmentToUpdate);

        /// <summary>
        /// Gets the latest shipment by the air waybill number
        /// </summary>
        /// <param name="prefix"></param>
        /// <param name="master"></param>
        /// <returns>Shipment</returns>
        IShipment GetLatestShipmentByAirWaybillNumber(string prefix, string master);

        /// <summary>
        /// Updates the state of FHL for a given shipment
        /// </summary>
        /// <param name="shipmentIdentifier"> Shipment identifier </param>
        /// <param name="fhlStatus"> FHL Status </param>
        void UpdateFhlStatus(IEntityIdentifier shipmentIdentifier, FhlStatus fhlStatus);

        /// <summary>
        /// Prints the consolidation barcode
        /// </summary>
        void PrintManifest(IEntityIdentifier shipmentIdentifier);

        /// <summary>
        /// Generates the consolidation manifest.
        /// </summary>
        void GenerateManifest(IEntityIdentifier shipmentIdentifier);

        /// <summary>
        /// Retrieve the CT status for a shipment or group of shipments
        /// </summary>
        /// <param name="shipmentIdentifiers"></param>
        /// <returns>CT status</returns>
        ICommunityTransitLookup GetCtStatus(IList<IEntityIdentifier> shipmentIdentifiers);

        /// <summary>
        /// Retrieves the barcode for a shipment as a image
        /// </summary>
        /// <param name="shipmentIdentifier"></param>
        /// <returns>The barcode image</returns>
        IHouseBillOfLadingLabel GetHouseBillOfLadingLabel(IEntityIdentifier shipmentIdentifier);

        /// <summary>
        /// Executes the shipment update tasks after a shipment is saved.
        /// </summary>
        /// <param name="shipmentIdentifier"> the entry identifier. </param>
        void AfterShipmentSaved(IEntityIdentifier shipmentIdentifier);

        /// <summary>
        /// Create a <see cref="CYRETIX.Sequoia.Common.Domain.Entities.Shipment.IShipmentFallbackStatus" />
        /// </summary>
        /// <param name="shipmentFallbackStatus"> Shipment's fallback status </param>
        void SaveFallbackStatus(IShipmentFallbackStatus shipmentFallbackStatus);

        /// <summary>
        /// Get a shipment identified by its MUCR
        /// </summary>
        /// <param name="mucr">The master UCR</param>
        /// <returns>a shipment</returns>
        IShipment GetShipmentByMasterUcr(string mucr);

        /// <summary>
        /// Updates the FWB status for a given shipment
        /// </summary>
        /// <param name="shipmentIdentifier">The shipment identifier</param>
        /// <param name="fwbStatus">The FWB status</param>
        void UpdateFwbStatus(IEntityIdentifier shipmentIdentifier, IFwbStatusLookup fwbStatus);

        /// <summary>
        /// Retrieve the shipment's fallback status
        /// </summary>
        /// <param name="shipmentIdentifier"> Shipment's identifier </param>
        /// <returns> Fallback state of the shipment </returns>
        IShipmentFallbackStatus GetShipmentFallbackStatus(IEntityIdentifier shipmentIdentifier);

        /// <summary>
        /// Retrieves the enterprise configuration for a given enterprise.
        /// </summary>
        IShipmentEnterpriseConfiguration GetEnterpriseConfiguration();

        /// <summary>
        /// Executes the shipment update tasks after a shipment is removed from a consol.
        /// </summary>
        /// <param name="shipmentIdentifier"> the entry identifier. </param>
        void AfterShipmentRemovedFromConsol(IEntityIdentifier shipmentIdentifier);

        /// <summary>
        /// Gets shipments that can be manually finalised.
        /// </summary>
        /// <param name="shipmentType">The shipment type.</param>
        /// <param name="master">The master reference.</param>
        /// <param name="house">The house reference.</param>
        /// <returns>Finalisable shipments.</returns>
        IList<IShipment> GetFinalisableShipments(IShipmentTypeLookup shipmentType, string master = null, string house = null);

        /// <summary>
        /// Finalises the shipment.
        /// </summary>
        /// <param name="shipmentIdentifier">The shipment identifier.</param>
        void FinaliseShipment(IEntityIdentifier shipmentIdentifier);

        /// <summary>
        /// Disassociates the shipment's ducrs from consolidation.
        /// </summary>
        /// <param name="consolidationIdentifier">The consolidation identifier.</param>
        void DisassociatePendingShipmentDucrsFromConsolidation(IEntityIdentifier consolidationIdentifier);

        /// <summary>
        /// Executes the shipment's update tasks after it has been MUCR closed.
        /// </summary>
        /// <param name="shipmentIdentifier">The shipment identifier.</param>
        void AfterShipmentMucrClosed(IEntityIdentifier shipmentIdentifier);

        /// <summary>
        /// Closes MUCR of the shipments.
        /// </summary>
        /// <param name="shipmentIdentifier">The shipment identifier.</param>
        void CloseShipmentMucr(IEntityIdentifier shipmentIdentifier);

        /// <summary>
        /// Updates the new state for shipments and resolves last error message.
        /// </summary>
        /// <param name="shipmentIdentifiers">The shipment identifiers.</param>
        /// <param name="shipmentState">New shipment state.</param>
        /// <param name="latestMessageLogId">The latest MessageLog identifier, which resolves the shipment's previously error message.</param>
        void UpdateStateForShipments(IList<IEntityIdentifier> shipmentIdentifiers, IShipmentStateLookup shipmentState, Guid? latestMessageLogId);

        /// <summary>
        /// Returns shipments with possible state and available for CTC movement
        /// </summary>
        /// <param name="query">Filter shipments</param>
        /// <param name="nextPage">Shipments or Consol page</param>
        /// <returns>Shipments and the maximum number of pages</returns>
        GetAvailableShipmentsForCtcMovementResult GetAvailableShipmentsForCtcMovement(ISequoiaQuery query, int nextPage);

        /// <summary>
        /// Processes the shipment finalisation failure and updates the failure count.
        /// </summary>
        /// <param name="payload">The payload.</param>
        void ProcessShipmentFinalisationFailure(ProcessShipmentFinalisationFailurePayload payload);

        /// <summary>
        /// Get a list of Tasks associated with the provided shipment entity id.
        /// </summary>
        /// <param name="shipmentEntityIdentifier">
        /// The entity identifier for the consignment.
        /// </param>
        /// <returns>
        /// The list of <see cref="IConsignmentTaskStatus"/>
        /// </returns>
        IList<IConsignmentTaskStatus> GetShipmentTasks(IEntityIdentifier shipmentEntityIdentifier);

        /// <summary>
        /// Associates the shipment with the ICS IE015 Import Control System Declaration.
        /// </summary>
        /// <param name="shipmentIdentifier">
        /// The identifier of the shipment.
        /// </param>
        /// <param name="icsDeclarationIdentifier">
        /// The identifier of the ICS IE015 Import Control System Declaration.
        /// </param>
        void LinkIcsDeclarationToShipment(IEntityIdentifier shipmentIdentifier, IEntityIdentifier icsDeclarationIdentifier);

        /// <summary>
        /// Gets the  shipment identifier associated with the provided ICS IE015 Import Control System Declaration identifier
        /// </summary>
        /// <param name="icsDeclarationIdentifier">
        /// The identifier of the ICS IE015 Import Control System Declaration.
        /// </param>
        /// <returns>
        /// The identifier of the shipment.
        /// </returns>
        IEntityIdentifier GetShipmentLinkedToIcsDeclaration(IEntityIdentifier icsDeclarationIdentifier);

        /// <summary>
        /// Disasociate the ICS IE015 Declaration from a shipment.
        /// </summary>
        /// <param name="icsDeclarationIdentifier">
        /// The ICS IE015 Import Control System Declaration identifier
        /// </param>
        void UnlinkIcsDeclarationFromShipment(IEntityIdentifier icsDeclarationIdentifier);
        #endregion
    }
}
