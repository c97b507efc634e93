// Written for the build: what the PostSharp weaver generated for the woven proxy files (the aspect instances and
// method handles their calls hand on, and the method bindings); no file held it. Each aspect is the product's
// ProxyAspectAttribute, which forwards the call to the service behind the endpoint named after its contract.

using System.Reflection;
using CYRETIX.Sequoia.WcfProxy;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Request.Cds;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Response.Cds;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.ServiceContracts;

namespace PostSharp.ImplementationDetails
{
    internal static class CdsMessageProcessorAspects
    {
        internal static readonly MethodBase SendCdsDeclarationMethod = typeof(ICdsMessageProcessingService).GetMethod("SendCdsDeclaration");
        internal static readonly ProxyAspectAttribute SendCdsDeclarationAspect = new ProxyAspectAttribute(typeof(ICdsMessageProcessingService), "CdsMessageProcessingService");
        internal static readonly MethodBase DeleteCdsDeclarationMethod = typeof(ICdsMessageProcessingService).GetMethod("DeleteCdsDeclaration");
        internal static readonly ProxyAspectAttribute DeleteCdsDeclarationAspect = new ProxyAspectAttribute(typeof(ICdsMessageProcessingService), "CdsMessageProcessingService");
        internal static readonly MethodBase SendCdsDeclarationAmendmentMethod = typeof(ICdsMessageProcessingService).GetMethod("SendCdsDeclarationAmendment");
        internal static readonly ProxyAspectAttribute SendCdsDeclarationAmendmentAspect = new ProxyAspectAttribute(typeof(ICdsMessageProcessingService), "CdsMessageProcessingService");
        internal static readonly MethodBase UploadCdsDocumentsMethod = typeof(ICdsMessageProcessingService).GetMethod("UploadCdsDocuments");
        internal static readonly ProxyAspectAttribute UploadCdsDocumentsAspect = new ProxyAspectAttribute(typeof(ICdsMessageProcessingService), "CdsMessageProcessingService");
        internal static readonly MethodBase ArriveNonInventoryLinkedCdsDeclarationMethod = typeof(ICdsMessageProcessingService).GetMethod("ArriveNonInventoryLinkedCdsDeclaration");
        internal static readonly ProxyAspectAttribute ArriveNonInventoryLinkedCdsDeclarationAspect = new ProxyAspectAttribute(typeof(ICdsMessageProcessingService), "CdsMessageProcessingService");
        internal static readonly MethodBase SendSafetyAndSecurityDeclarationMethod = typeof(ICdsMessageProcessingService).GetMethod("SendSafetyAndSecurityDeclaration");
        internal static readonly ProxyAspectAttribute SendSafetyAndSecurityDeclarationAspect = new ProxyAspectAttribute(typeof(ICdsMessageProcessingService), "CdsMessageProcessingService");
    }
}
