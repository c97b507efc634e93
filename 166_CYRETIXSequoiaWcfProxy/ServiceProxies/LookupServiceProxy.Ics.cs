using System.Collections.Generic;
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.LookupService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.LookupService.ServiceContracts;

namespace CYRETIX.Sequoia.WcfProxy.ServiceProxies
{
    public partial class LookupServiceProxy : ILookupService
    {
        /// <summary>Gets the lookup data of the ICS TypeOfMeansOfTransport.</summary>
        /// <param name="request">The request that contains an instance of <see cref="GetIcsTypeOfMeansOfTransportLookupsRequest"/> class.</param>
        public GetIcsTypeOfMeansOfTransportLookupsResponse GetIcsTypeOfMeansOfTransportLookups(GetIcsTypeOfMeansOfTransportLookupsRequest request)
        {
            GetIcsTypeOfMeansOfTransportLookupsResponse response;

            response = this._readWcfService.GetIcsTypeOfMeansOfTransportLookups(request);

            return response;
        }

        /// <summary>Gets the lookup data of the ICS TransportChargesMethodOfPayment.</summary>
        /// <param name="request">The request that contains an instance of <see cref="GetIcsTransportChargesMethodOfPaymentLookupsRequest"/> class.</param>
        public GetIcsTransportChargesMethodOfPaymentLookupsResponse GetIcsTransportChargesMethodOfPaymentLookups(GetIcsTransportChargesMethodOfPaymentLookupsRequest request)
        {
            GetIcsTransportChargesMethodOfPaymentLookupsResponse response;

            response = this._readWcfService.GetIcsTransportChargesMethodOfPaymentLookups(request);

            return response;
        }

        /// <summary>Gets the lookup data of the ICS TransportDocumentType List.</summary>
        /// <param name="request">The request that contains an instance of <see cref="GetIcsTransportDocumentTypeLookupsRequest"/> class.</param>
        public GetIcsTransportDocumentTypeLookupsResponse GetIcsTransportDocumentTypeLookups(GetIcsTransportDocumentTypeLookupsRequest request)
        {
            GetIcsTransportDocumentTypeLookupsResponse response;

            response = this._readWcfService.GetIcsTransportDocumentTypeLookups(request);

            return response;
        }

        /// <summary>Gets the lookup data of the ICS SpecificCircumstanceIndicator.</summary>
        /// <param name="request">The request that contains an instance of <see cref="GetIcsSpecificCircumstanceIndicatorLookupsRequest"/> class.</param>
        public GetIcsSpecificCircumstanceIndicatorLookupsResponse GetIcsSpecificCircumstanceIndicatorLookups(GetIcsSpecificCircumstanceIndicatorLookupsRequest request)
        {
            GetIcsSpecificCircumstanceIndicatorLookupsResponse response;

            response = this._readWcfService.GetIcsSpecificCircumstanceIndicatorLookups(request);

            return response;
        }

        /// <summary>Gets the lookup data of the ICS CustomsOfficeOfFirstEntry.</summary>
        /// <param name="request">The request that contains an instance of <see cref="GetIcsCustomsOfficeOfFirstEntryLookupsRequest"/> class.</param>
        public GetIcsCustomsOfficeOfFirstEntryLookupsResponse GetIcsCustomsOfficeOfFirstEntryLookups(GetIcsCustomsOfficeOfFirstEntryLookupsRequest request)
        {
            GetIcsCustomsOfficeOfFirstEntryLookupsResponse response;

            response = this._readWcfService.GetIcsCustomsOfficeOfFirstEntryLookups(request);

            return response;
        }

        /// <summary>Gets the lookup data of the ICS UnLocode.</summary>
        /// <param name="request">The request that contains an instance of <see cref="GetIcsUnLocodeLookupsRequest"/> class.</param>
        public GetIcsUnLocodeLookupsResponse GetIcsUnLocodeLookups(GetIcsUnLocodeLookupsRequest request)
        {
            GetIcsUnLocodeLookupsResponse response;

            response = this._readWcfService.GetIcsUnLocodeLookups(request);

            return response;
        }

        /// <summary>Gets the lookup data of the ICS DocumentTypeCommon.</summary>
        /// <param name="request">The request that contains an instance of <see cref="GetIcsDocumentTypeCommonLookupsRequest"/> class.</param>
        public GetIcsDocumentTypeCommonLookupsResponse GetIcsDocumentTypeCommonLookups(GetIcsDocumentTypeCommonLookupsRequest request)
        {
            GetIcsDocumentTypeCommonLookupsResponse response;

            response = this._readWcfService.GetIcsDocumentTypeCommonLookups(request);

            return response;
        }

        /// <summary>Gets the lookup data of the ICS KindOfPackages.</summary>
        /// <param name="request">The request that contains an instance of <see cref="GetIcsKindOfPackagesLookupsRequest"/> class.</param>
        public GetIcsKindOfPackagesLookupsResponse GetIcsKindOfPackagesLookups(GetIcsKindOfPackagesLookupsRequest request)
        {
            GetIcsKindOfPackagesLookupsResponse response;

            response = this._readWcfService.GetIcsKindOfPackagesLookups(request);

            return response;
        }

        /// <summary>Gets the lookup data of the ICS UNDangerousGoodsCode.</summary>
        /// <param name="request">The request that contains an instance of <see cref="GetIcsUnDangerousGoodsCodeLookupsRequest"/> class.</param>
        public GetIcsUnDangerousGoodsCodeLookupsResponse GetIcsUnDangerousGoodsCodeLookups(GetIcsUnDangerousGoodsCodeLookupsRequest request)
        {
            GetIcsUnDangerousGoodsCodeLookupsResponse response;

            response = this._readWcfService.GetIcsUnDangerousGoodsCodeLookups(request);

            return response;
        }

        /// <summary>Gets the lookup data of the ICS AdditionalSupplyChainActorRoleCode.</summary>
        /// <param name="request">The request that contains an instance of <see cref="GetIcsAdditionalSupplyChainActorRoleCodeLookupsRequest"/> class.</param>
        public GetIcsAdditionalSupplyChainActorRoleCodeLookupsResponse GetIcsAdditionalSupplyChainActorRoleCodeLookups(GetIcsAdditionalSupplyChainActorRoleCodeLookupsRequest request)
        {
            GetIcsAdditionalSupplyChainActorRoleCodeLookupsResponse response;

            response = this._readWcfService.GetIcsAdditionalSupplyChainActorRoleCodeLookups(request);

            return response;
        }

        /// <summary>Gets the lookup data of the ICS AdditionalInformationCode.</summary>
        /// <param name="request">The request that contains an instance of <see cref="GetIcsAdditionalInformationCodeLookupsRequest"/> class.</param>
        public GetIcsAdditionalInformationCodeLookupsResponse GetIcsAdditionalInformationCodeLookups(GetIcsAdditionalInformationCodeLookupsRequest request)
        {
            GetIcsAdditionalInformationCodeLookupsResponse response;

            response = this._readWcfService.GetIcsAdditionalInformationCodeLookups(request);

            return response;
        }

        /// <summary>Gets the lookup data of the ICS AdditionalInformationCodeSubset.</summary>
        /// <param name="request">The request that contains an instance of <see cref="GetIcsAdditionalInformationCodeSubsetLookupsRequest"/> class.</param>
        public GetIcsAdditionalInformationCodeSubsetLookupsResponse GetIcsAdditionalInformationCodeSubsetLookups(GetIcsAdditionalInformationCodeSubsetLookupsRequest request)
        {
            GetIcsAdditionalInformationCodeSubsetLookupsResponse response;

            response = this._readWcfService.GetIcsAdditionalInformationCodeSubsetLookups(request);

            return response;
        }

        /// <summary>Gets the lookup data of the ICS DeclarationValidationRule.</summary>
        /// <param name="request">The request that contains an instance of <see cref="GetIcsDeclarationValidationRuleLookupsRequest"/> class.</param>
        public GetIcsDeclarationValidationRuleLookupsResponse GetIcsDeclarationValidationRuleLookups(GetIcsDeclarationValidationRuleLookupsRequest request)
        {
            GetIcsDeclarationValidationRuleLookupsResponse response;

            response = this._readWcfService.GetIcsDeclarationValidationRuleLookups(request);

            return response;
        }

        /// <summary>Gets the lookup data of the ICS ContainerSizeAndTypeIdentification.</summary>
        /// <param name="request">The request that contains an instance of <see cref="GetIcsContainerSizeAndTypeIdentificationLookupsRequest"/> class.</param>
        public GetIcsContainerSizeAndTypeIdentificationLookupsResponse GetIcsContainerSizeAndTypeIdentificationLookups(GetIcsContainerSizeAndTypeIdentificationLookupsRequest request)
        {
            GetIcsContainerSizeAndTypeIdentificationLookupsResponse response;

            response = this._readWcfService.GetIcsContainerSizeAndTypeIdentificationLookups(request);

            return response;
        }
    }
}
