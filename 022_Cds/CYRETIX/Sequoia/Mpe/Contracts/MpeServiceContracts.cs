// Written for the build: the two MPE service contracts of CYRETIX.Sequoia.Mpe.Contracts that the CDS message handling uses and
// no file of the first commit declares. The Helios inbound service (243) hands each CDS message to ICdsInboundMessageService
// (CdsInboundMessageService here) and each guaranteed-delivery response to IHeliosGuaranteedMessageDeliveryService (243's
// HeliosGuaranteedMessageDeliveryService); the CLE notification processor here asks the latter to deliver an FSD association.
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Mpe.Contracts
{
    /// <summary>Handles a CDS message that arrives from Helios.</summary>
    public interface ICdsInboundMessageService
    {
        void ProcessInboundMessage(HeliosMessagePayload messagePayload);
    }

    /// <summary>Sends the messages whose delivery to Helios is guaranteed and handles Helios' responses to them.</summary>
    public interface IHeliosGuaranteedMessageDeliveryService
    {
        void ProcessGuaranteedDeliveryOfFsdAssociation(string localReferenceNumber);

        void ProcessGuaranteedDeliveryResponse(HeliosMessagePayload heliosMessagePayload);
    }
}
