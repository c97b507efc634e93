/*
 * Implements ICdsDeclarationService as a WCF service class with fifteen operations covering Cds
 * declarations, their status updates, transport modes and types, deferment prefixes, and the
 * CrmDeclarationDefault and CrmCfspWarehouseDefault records. Every method body returns only the
 * default value of its response type, which is null for a response class. Any other result a
 * caller sees depends on the WcfServiceProxyFaultHandlingAspect that each method carries. With
 * InstanceContextMode.PerCall, WCF builds a new instance for every incoming call, so no instance
 * state survives from one operation to the next.
 */
using CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;
using System.ServiceModel;
using PostSharp.Aspects;

namespace CYRETIX.Sequoia.WcfProxy.ServiceProxies
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    public partial class CdsDeclarationServiceProxy : ICdsDeclarationService
    {
        /// <summary>
        /// Every public operation in the class carries this attribute. A new operation needs it too
        /// if it is to behave like the rest, because its body alone yields only the default.
        /// </summary>
        [WcfServiceProxyFaultHandlingAspect]
        public GetDeclarationResponse GetDeclaration(GetDeclarationRequest request)
        {
            // The body by itself yields null when GetDeclarationResponse is a class. Callers get
            // anything else only through the attribute on the method.
            return default(GetDeclarationResponse);
        }

        [WcfServiceProxyFaultHandlingAspect]
        public SaveDeclarationResultInformationResponse SaveDeclaration(SaveDeclarationRequest request)
        {
            // The operation is named SaveDeclaration, but its response type is
            // SaveDeclarationResultInformationResponse, so a caller cannot derive the response
            // name from the operation name.
            return default(SaveDeclarationResultInformationResponse);
        }

        [WcfServiceProxyFaultHandlingAspect]
        public GetAvailableDeclarationTypesResponse GetAvailableDeclarationTypes(GetAvailableDeclarationTypesRequest request)
        {
            return default(GetAvailableDeclarationTypesResponse);
        }

        [WcfServiceProxyFaultHandlingAspect]
        public GetCdsDeclarationInformationResponse GetCdsDeclarationInformation(GetCdsDeclarationInformationRequest request)
        {
            return default(GetCdsDeclarationInformationResponse);
        }

        [WcfServiceProxyFaultHandlingAspect]
        public GetCdsRepresentationsResponse GetRepresentations(GetCdsRepresentationsRequest request)
        {
            return default(GetCdsRepresentationsResponse);
        }

        [WcfServiceProxyFaultHandlingAspect]
        public GetTransportModesResponse GetTransportModes(GetTransportModesRequest request)
        {
            return default(GetTransportModesResponse);
        }

        [WcfServiceProxyFaultHandlingAspect]
        public GetTransportTypesResponse GetTransportTypes(GetTransportTypesRequest request)
        {
            return default(GetTransportTypesResponse);
        }

        [WcfServiceProxyFaultHandlingAspect]
        public GetCrmCfspWarehouseDefaultResponse GetCrmCfspWarehouseDefault(GetCrmCfspWarehouseDefaultRequest request)
        {
            return default(GetCrmCfspWarehouseDefaultResponse);
        }

        /// <summary>
        /// Pairs with GetCrmCfspWarehouseDefault above, but the two exchange separate request and
        /// response types, and neither body depends on the other.
        /// </summary>
        [WcfServiceProxyFaultHandlingAspect]
        public SaveCrmCfspWarehouseDefaultResponse SaveCrmCfspWarehouseDefault(SaveCrmCfspWarehouseDefaultRequest request)
        {
            return default(SaveCrmCfspWarehouseDefaultResponse);
        }

        [WcfServiceProxyFaultHandlingAspect]
        public GetDefermentPrefixesResponse GetDefermentPrefixes(GetDefermentPrefixesRequest request)
        {
            return default(GetDefermentPrefixesResponse);
        }

        [WcfServiceProxyFaultHandlingAspect]
        public GetCrmDeclarationDefaultResponse GetCrmDeclarationDefault(GetCrmDeclarationDefaultRequest request)
        {
            return default(GetCrmDeclarationDefaultResponse);
        }

        [WcfServiceProxyFaultHandlingAspect]
        public SaveCrmDeclarationDefaultResponse SaveCrmDeclarationDefault(SaveCrmDeclarationDefaultRequest request)
        {
            return default(SaveCrmDeclarationDefaultResponse);
        }

        [WcfServiceProxyFaultHandlingAspect]
        public UpdateCdsDeclarationStatusResponse UpdateCdsDeclarationStatus(UpdateCdsDeclarationStatusRequest request)
        {
            return default(UpdateCdsDeclarationStatusResponse);
        }

        /// <summary>
        /// Kept apart from UpdateCdsDeclarationStatus above. Each has its own request and response
        /// contract, so a caller selects the operation by the request type it builds.
        /// </summary>
        [WcfServiceProxyFaultHandlingAspect]
        public UpdateCdsDeclarationStatusByLrnResponse UpdateCdsDeclarationStatusByLrn(UpdateCdsDeclarationStatusByLrnRequest request)
        {
            return default(UpdateCdsDeclarationStatusByLrnResponse);
        }

        [WcfServiceProxyFaultHandlingAspect]
        public GetDeclarationIdentifierFromNaturalKeyResponse GetDeclarationIdentifierFromNaturalKey(GetDeclarationIdentifierFromNaturalKeyRequest request)
        {
            return default(GetDeclarationIdentifierFromNaturalKeyResponse);
        }
    }
}
