using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.LookupService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.LookupService.ServiceContracts;

namespace CYRETIX.Sequoia.WcfProxy.ServiceProxies
{
    /// <summary>
    /// Proxy class for the lookup data loading service.
    /// </summary>
    public partial class LookupServiceProxy : ILookupService
    { 
        public GetCtcOfficeOfDepartureLookupsResponse GetCtcCustomsOfficeOfDepartureLookups(GetCtcOfficeOfDepartureLookupsRequest request)
        {
            return null;
        }
        public GetCdsDeclarationDataElementNameLookupResponse GetCdsDeclarationDataElementNameLookups(GetCdsDeclarationDataElementNameLookupRequest request)
        {
            return null;
        }
        public GetSafetyAndSecurityDeclarationStatusLookupsResponse GetSafetyAndSecurityDeclarationStatusLookups(GetSafetyAndSecurityDeclarationStatusLookupsRequest request)
        {
            return null;
        }
        public GetSafetyAndSecuritySpecificCircumstanceTypeLookupsResponse GetSafetyAndSecuritySpecificCircumstanceTypeLookups(GetSafetyAndSecuritySpecificCircumstanceTypeLookupsRequest request)
        {
            return null;
        }

        public GetSafetyAndSecurityTransportModeLookupsResponse GetSafetyAndSecurityTransportModeLookups(GetSafetyAndSecurityTransportModeLookupsRequest request)
        {
            return null;
        }

        public GetSafetyAndSecurityDeclarationValidationRuleLookupsResponse GetSafetyAndSecurityDeclarationValidationRuleLookups(GetSafetyAndSecurityDeclarationValidationRuleLookupsRequest request)
        {
            return null;
        }
        public GetSafetyAndSecurityCustomsOfficeOfFirstArrivalLookupsResponse GetSafetyAndSecurityCustomsOfficeOfFirstArrivalLookups(GetSafetyAndSecurityCustomsOfficeOfFirstArrivalLookupsRequest lookupsRequest)
        {
            return null;
        }
        public GetSafetyAndSecurityDocumentCertificateLookupsResponse GetSafetyAndSecurityDocumentCertificateLookups(GetSafetyAndSecurityDocumentCertificateLookupsRequest request)
        {
            return null;
        }
        public GetSafetyAndSecuritySpecialMentionsLookupsResponse GetSafetyAndSecuritySpecialMentionsLookups(GetSafetyAndSecuritySpecialMentionsLookupsRequest request)
        {
            return null;
        }
        public GetCtcPreviousDocumentExportTypeLookupsResponse GetCtcPreviousDocumentExportTypeLookups(GetCtcPreviousDocumentExportTypeLookupsRequest request)
        {
            return null;
        }
        public GetIcsDeclarationStatusLookupsResponse GetIcsDeclarationStatusLookups(GetIcsDeclarationStatusLookupsRequest request)
        {
            return null;
        }
        public GetIcsRepresentativeStatusCodeLookupsResponse GetIcsRepresentativeStatusCodeLookups(GetIcsRepresentativeStatusCodeLookupsRequest request)
        {
            return null;
        }
        public GetIcsTransportModeLookupsResponse GetIcsTransportModeLookups(GetIcsTransportModeLookupsRequest request)
        {
            return null;
        }
        public GetIcsTypeOfIdentificationOfMeansOfTransportLookupsResponse GetIcsTypeOfIdentificationOfMeansOfTransportLookups(GetIcsTypeOfIdentificationOfMeansOfTransportLookupsRequest request)
        {
            return null;
        }
    }
}
