/*
 * Wraps a single CdsDeclarationMessageResponse in a settable Message property, with no other state
 * or behaviour.
 */
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Response;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Response.Cds;

namespace CYRETIX.Sequoia.Gateways.Helios
{
    class HeliosUnreadMessageObject
    {
        public CdsDeclarationMessageResponse Message { get; set; }
    }
}
