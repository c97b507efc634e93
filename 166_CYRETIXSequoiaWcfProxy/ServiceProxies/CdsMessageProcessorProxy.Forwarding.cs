// Written for the build: the members the CdsMessageProcessorProxy pieces call to hand a call on to the service (no file held them).

using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Request.Cds;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Response.Cds;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.ServiceContracts;
using System.ServiceModel;

namespace CYRETIX.Sequoia.WcfProxy.ServiceProxies
{
    public partial class CdsMessageProcessorProxy
    {
        /// <summary>
        /// Passes the request unchanged to the ArriveNonInventoryLinkedCdsDeclaration operation on
        /// a channel from ServiceChannel.Create&lt;ICdsMessageProcessingService&gt;(), and returns
        /// that response as is. Every Core method below follows this one-line pattern and asks for
        /// its own channel.
        /// </summary>
        private ArriveNonInventoryLinkedCdsDeclarationResponse ArriveNonInventoryLinkedCdsDeclarationCore(ArriveNonInventoryLinkedCdsDeclarationRequest request)
        {
            return ServiceChannel.Create<ICdsMessageProcessingService>().ArriveNonInventoryLinkedCdsDeclaration(request);
        }

        /// <summary>
        /// Named for DeleteCdsDeclaration, the operation it calls. Its request and response are the
        /// CancelCdsDeclaration types, which are what that operation takes and returns.
        /// </summary>
        private CancelCdsDeclarationResponse DeleteCdsDeclarationCore(CancelCdsDeclarationRequest request)
        {
            return ServiceChannel.Create<ICdsMessageProcessingService>().DeleteCdsDeclaration(request);
        }

        private SendCdsDeclarationAmendmentResponse SendCdsDeclarationAmendmentCore(SendCdsDeclarationAmendmentRequest request)
        {
            return ServiceChannel.Create<ICdsMessageProcessingService>().SendCdsDeclarationAmendment(request);
        }

        private SendCdsDeclarationResponse SendCdsDeclarationCore(SendCdsDeclarationRequest request)
        {
            return ServiceChannel.Create<ICdsMessageProcessingService>().SendCdsDeclaration(request);
        }

        private SendSafetyAndSecurityDeclarationResponse SendSafetyAndSecurityDeclarationCore(SendSafetyAndSecurityDeclarationRequest request)
        {
            return ServiceChannel.Create<ICdsMessageProcessingService>().SendSafetyAndSecurityDeclaration(request);
        }

        private UploadCdsDocumentsResponse UploadCdsDocumentsCore(UploadCdsDocumentsRequest request)
        {
            // Nothing is checked or changed here. Any exception from Create or from the operation
            // reaches the caller of UploadCdsDocumentsCore.
            return ServiceChannel.Create<ICdsMessageProcessingService>().UploadCdsDocuments(request);
        }
    }
}
