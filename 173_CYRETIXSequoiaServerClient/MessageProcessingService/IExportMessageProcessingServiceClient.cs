namespace CYRETIX.Sequoia.Server.Client.MessageProcessingService
{
    using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Request.Export;
    using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Response.Export;
    using System.Collections.Generic;
    using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
    using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;

    /// <summary>
    /// Service client to access functionality exposed by the Air Export Message Processing Service
    /// </summary>
    public interface IExportMessageProcessingServiceClient : IServiceClient
    {
        /// <summary>
        /// Sends an ATA/ASA/AWA message
        /// </summary>
        /// <param name="request">
        /// The Request object containing the MUCR and DUCRPART.
        /// </param>
        /// <returns>
        /// The Send Association Response
        /// </returns>
        SendAssociationResponse SendAssociation(SendAssociationRequest request);

        /// <summary>
        /// Sends an ATD/AWD/ASD message
        /// </summary>
        /// <param name="request">
        /// The Request object containing the MUCR and DUCRPART.
        /// </param>
        /// <returns>
        /// The Send Disassociation Response
        /// </returns>
        SendDisassociationResponse SendDisassociation(SendDisassociationRequest request);

        /// <summary>
        /// Sends An MUCR CLOSURE message
        /// </summary>
        /// <param name="request">
        /// The Request object containing the MUCR and DUCRPART.
        /// </param>
        /// <returns>
        /// The Send Mucr Closure Response
        /// </returns>
        SendMucrClosureResponse SendMucrClosure(SendMucrClosureRequest request);

        /// <summary>
        /// Sends an ATA/ASA/AWA message
        /// </summary>
        /// <param name="declarationUcr">
        /// The declaration's UCR
        /// </param>
        /// <param name="declarationUcrPartNumber">
        /// The declaration's UCR part number
        /// </param>
        /// <param name="masterUcr">
        /// The MUCR for a shipment
        /// </param>
        void SendAssociation(string declarationUcr, string declarationUcrPartNumber, string masterUcr);

        /// <summary>
        /// Sends an MUCR CLOSURE message
        /// </summary>
        /// <param name="masterUcr">
        /// The MUCR for a shipment
        /// </param>
        void SendMucrClosure(string masterUcr);

        /// <summary>
        /// Sends an FWB message to the Airway Bill EAI.
        /// </summary>
        /// <param name="airWaybillHeader">AWB header.</param>
        void SendFwbMessage(IAirWaybillHeader airWaybillHeader);

        /// <summary>
        /// Processes a previously made Freight Status Update query
        /// </summary>
        /// <param name="messageLogIdentifier">Identifier of the Freight Status Update message</param>
        void ProcessFreightStatusUpdate(IEntityIdentifier messageLogIdentifier);

        /// <summary>
        /// Processes a previously made Central Inventory query
        /// </summary>
        /// <param name="messageLogIdentifier">Identifier of the CIM FMA message</param>
        void ProcessCimFmaMessage(IEntityIdentifier messageLogIdentifier);

        /// <summary>
        /// Sends a DEP Arrival to the CIMQueue
        /// </summary>
        /// <param name="depHeaderIdentifier">The DEP header to send</param>
        void SendDepArrival(IEntityIdentifier depHeaderIdentifier);

        /// <summary>
        /// Gets the freight status update details from the database for each snappedFSUIMessage.
        /// </summary>
        /// <param name="messages">The snapped FSU messages</param>
        /// <returns>List of FreightStatusUpdateDetails from the database</returns>
        IList<IFreightStatusUpdateDetail> GetFreightStatusUpdateDetails(IList<string> messages);

        /// <summary>
        /// Sends an FHL message to the Airway Bill EAI.
        /// </summary>
        /// <param name="fhlManifest">FHL Manifest.</param>
        void SendFhlMessage(IFhlManifest fhlManifest);

        /// <summary>
        /// Gets the flag to determine whether Airline Export Fallback is enabled.
        /// </summary>
        /// <returns>Returns true if the fallback is enabled and a message can be inferred from an error, otherwise false.</returns>
        bool GetIsAirlineExportFallbackEnabled();

        /// <summary>
        /// Sets the flag to determine whether Airline Export Fallback is enabled.
        /// </summary>
        /// <param name="isEnabled">Flag to indicate that Airline Export Fallback is enabled.</param>
        void SetIsAirlineExportFallbackEnabled(bool isEnabled);

        /// <summary>
        /// Sends an OLE query message.
        /// </summary>
        /// <param name="uniqueConsignmentReference"></param>
        void SendOleQuery(string uniqueConsignmentReference);

        /// <summary>
        /// Sends an OLE query message for a batch.
        /// </summary>
        /// <param name="uniqueConsignmentReferences"></param>
        void SendOleQueryBatch(IList<string> uniqueConsignmentReferences);
    }
}
