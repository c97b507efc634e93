// Written for the build: the IEntityLinkingService members that no piece of the proxy held; each hands the call on to the service.

using CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.ServiceContracts;
using System;
using System.ServiceModel;

namespace CYRETIX.Sequoia.WcfProxy.ServiceProxies
{
    public partial class EntityLinkingServiceProxy
    {
        /// <summary>
        /// Each public method here wraps one IEntityLinkingService operation in a lambda and passes
        /// it to CallService. Every call therefore runs on a channel of its own, which is created,
        /// used once and then closed or aborted.
        /// </summary>
        public GetCfspFrontierLinkedToJobResponse GetCfspFrontierLinkedToJob(GetCfspFrontierLinkedToJobRequest request)
        {
            return CallService(s => s.GetCfspFrontierLinkedToJob(request));
        }

        public GetConsignmentSecurityDeclarationLinkedToConsolidationResponse GetConsignmentSecurityDeclarationLinkedToConsolidation(GetConsignmentSecurityDeclarationLinkedToConsolidationRequest request)
        {
            return CallService(s => s.GetConsignmentSecurityDeclarationLinkedToConsolidation(request));
        }

        public GetConsignmentSecurityDeclarationLinkedToShipmentResponse GetConsignmentSecurityDeclarationLinkedToShipment(GetConsignmentSecurityDeclarationLinkedToShipmentResquest request)
        {
            return CallService(s => s.GetConsignmentSecurityDeclarationLinkedToShipment(request));
        }

        public GetDeclarationsLinkedToJobResponse GetDeclarationsLinkedToJob(GetDeclarationsLinkedToJobRequest request)
        {
            return CallService(s => s.GetDeclarationsLinkedToJob(request));
        }

        public GetJobCostingHeaderIdentifierAssociatedToParentResponse GetJobCostingHeaderIdentifierAssociatedToParent(GetJobCostingHeaderIdentifierAssociatedToParentRequest request)
        {
            return CallService(s => s.GetJobCostingHeaderIdentifierAssociatedToParent(request));
        }

        public GetJobsLinkedToShipmentResponse GetJobsLinkedToShipment(GetJobsLinkedToShipmentRequest request)
        {
            return CallService(s => s.GetJobsLinkedToShipment(request));
        }

        public GetOceanDocumentLinkedToConsolidationResponse GetOceanDocumentLinkedToConsolidation(GetOceanDocumentLinkedToConsolidationRequest request)
        {
            return CallService(s => s.GetOceanDocumentLinkedToConsolidation(request));
        }

        public GetOceanDocumentLinkedToShipmentResponse GetOceanDocumentLinkedToShipment(GetOceanDocumentLinkedToShipmentRequest request)
        {
            return CallService(s => s.GetOceanDocumentLinkedToShipment(request));
        }

        public LinkConsignmentSecurityDeclarationToConsolidationResponse LinkConsignmentSecurityDeclarationToConsolidation(LinkConsignmentSecurityDeclarationToConsolidationRequest request)
        {
            return CallService(s => s.LinkConsignmentSecurityDeclarationToConsolidation(request));
        }

        public LinkOceanDocumentToConsolidationResponse LinkOceanDocumentToConsolidation(LinkOceanDocumentToConsolidationRequest request)
        {
            return CallService(s => s.LinkOceanDocumentToConsolidation(request));
        }

        public LinkOceanDocumentToShipmentResponse LinkOceanDocumentToShipment(LinkOceanDocumentToShipmentRequest request)
        {
            return CallService(s => s.LinkOceanDocumentToShipment(request));
        }

        public UnlinkConsignmentSecurityDeclarationFromConsolidationResponse UnlinkConsignmentSecurityDeclarationFromConsolidation(UnlinkConsignmentSecurityDeclarationFromConsolidationRequest request)
        {
            return CallService(s => s.UnlinkConsignmentSecurityDeclarationFromConsolidation(request));
        }

        public UnlinkOceanDocumentFromConsolidationResponse UnlinkOceanDocumentFromConsolidation(UnlinkOceanDocumentFromConsolidationRequest request)
        {
            return CallService(s => s.UnlinkOceanDocumentFromConsolidation(request));
        }

        public UnlinkOceanDocumentFromShipmentResponse UnlinkOceanDocumentFromShipment(UnlinkOceanDocumentFromShipmentRequest request)
        {
            return CallService(s => s.UnlinkOceanDocumentFromShipment(request));
        }

        /// <summary>
        /// Creates a new IEntityLinkingService channel for each call, runs the supplied delegate
        /// against it and returns the delegate's result unchanged. Being static and keeping no
        /// field, it never holds a channel between calls, so concurrent callers never share one.
        /// </summary>
        private static TResult CallService<TResult>(Func<IEntityLinkingService, TResult> call)
        {
            IEntityLinkingService channel = ServiceChannel.Create<IEntityLinkingService>();
            // The as cast yields null if the created channel is not an ICommunicationObject. In
            // that case the channel is neither closed nor aborted, and the result or exception
            // passes straight through.
            ICommunicationObject communication = channel as ICommunicationObject;
            try
            {
                TResult result = call(channel);
                // Close sits inside the try, so if closing throws, control drops into the catch.
                // The channel is then aborted, and the exception from Close propagates in place of
                // the result.
                if (communication != null)
                    communication.Close();
                return result;
            }
            catch
            {
                // Abort is used here rather than Close because Close on a faulted WCF channel
                // throws, which would replace the original exception. Abort tears the channel down
                // without a further exchange with the service.
                if (communication != null)
                    communication.Abort();
                // The bare throw rethrows the caught exception with its original stack trace, so
                // callers see the service or communication fault itself rather than a new one
                // raised here.
                throw;
            }
        }
    }
}
