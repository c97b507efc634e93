/*
 * Serves the IATA, consignment security, exemption, screening, regulated entity and NCTS lookup
 * operations of ILookupService for LookupServiceProxy. Each one hands its request, unchanged, to
 * the matching Internal method in the forwarding part, which resolves a channel with
 * ServiceChannel.Create<ILookupService>() and calls the operation of the same name. Every one of
 * these forwarding methods carries TimingStatistics and LogExceptionsAndRetry with
 * MaximumRetryAttempts 3, MillisecondsDelayBetweenAttempts 200 and ExceptionsToHandle holding only
 * TimeoutException. The method bodies contain no loop, timer or catch, so any timing or retrying
 * comes from how those attributes are applied. The shown parts of the class declare no fields, and
 * the ICS lookups in the other part read _readWcfService directly without either attribute.
 */
namespace CYRETIX.Sequoia.WcfProxy.ServiceProxies
{
    using CYRETIX.Sequoia.Common;
    using CYRETIX.Sequoia.Service.Contracts.LookupService.DataContracts;
    using CYRETIX.Sequoia.Service.Contracts.LookupService.ServiceContracts;
    using System;
    using System.ServiceModel;

    /// <summary>
    /// Proxy class for the lookup data loading service.
    /// </summary>
    public partial class LookupServiceProxy : ILookupService
    {
        /// <summary>
        /// TimeoutException is the only type listed to handle. Other exceptions, such as a
        /// FaultException or CommunicationException, are not in that list and leave the method as
        /// thrown.
        /// </summary>
        [LogExceptionsAndRetry(MaximumRetryAttempts=3, MillisecondsDelayBetweenAttempts=200, ExceptionsToHandle=new Type[] { typeof(TimeoutException) }), TimingStatistics]
        public GetAirWaybillStatusLookupsResponse GetAirWaybillStatusLookups(GetAirWaybillStatusLookupsRequest request)
        {
            // The channel is resolved inside the Internal call each time this method runs, so
            // nothing from an earlier invocation is reused. The local variable only carries the
            // result to the return.
            GetAirWaybillStatusLookupsResponse response = this.GetAirWaybillStatusLookupsInternal(request);
            return response;
        }

        /// <summary>
        /// The settings are identical to the other wrappers, only with the two attributes listed in
        /// reverse order. C# itself gives the order within an attribute list no meaning.
        /// </summary>
        [TimingStatistics, LogExceptionsAndRetry(MaximumRetryAttempts=3, MillisecondsDelayBetweenAttempts=200, ExceptionsToHandle=new Type[] { typeof(TimeoutException) })]
        public GetFwbStatusLookupsResponse GetFwbStatusLookups(GetFwbStatusLookupsRequest request)
        {
            GetFwbStatusLookupsResponse response = this.GetFwbStatusLookupsInternal(request);
            return response;
        }

        /// <summary>
        /// Special handling codes and other charge codes are separate operations, each with its own
        /// request and response contract types, and nothing is shared between the calls.
        /// </summary>
        [LogExceptionsAndRetry(MaximumRetryAttempts=3, MillisecondsDelayBetweenAttempts=200, ExceptionsToHandle=new Type[] { typeof(TimeoutException) }), TimingStatistics]
        public GetIataSpecialHandlingCodeLookupsResponse GetIataSpecialHandlingCodeLookups(GetIataSpecialHandlingCodeLookupsRequest request)
        {
            GetIataSpecialHandlingCodeLookupsResponse response = this.GetIataSpecialHandlingCodeLookupsInternal(request);
            return response;
        }

        [LogExceptionsAndRetry(MaximumRetryAttempts=3, MillisecondsDelayBetweenAttempts=200, ExceptionsToHandle=new Type[] { typeof(TimeoutException) }), TimingStatistics]
        public GetIataOtherChargeCodeLookupsResponse GetIataOtherChargeCodeLookups(GetIataOtherChargeCodeLookupsRequest request)
        {
            GetIataOtherChargeCodeLookupsResponse response = this.GetIataOtherChargeCodeLookupsInternal(request);
            return response;
        }

        /// <summary>
        /// The public name GetMessagingBadgesLookup, with singular Lookup, is the ILookupService
        /// operation it implements. It matches the Internal method it calls.
        /// </summary>
        [TimingStatistics, LogExceptionsAndRetry(MaximumRetryAttempts=3, MillisecondsDelayBetweenAttempts=200, ExceptionsToHandle=new Type[] { typeof(TimeoutException) })]
        public GetMessagingBadgeLookupsResponse GetMessagingBadgesLookup(GetMessagingBadgeLookupsRequest request)
        {
            GetMessagingBadgeLookupsResponse response = this.GetMessagingBadgesLookupInternal(request);
            return response;
        }

        /// <summary>
        /// This maintenance lookup is its own operation with its own request and response types,
        /// forwarded through its own Internal method. It is not a filter over
        /// GetIataOtherChargeCodeLookups.
        /// </summary>
        [LogExceptionsAndRetry(MaximumRetryAttempts=3, MillisecondsDelayBetweenAttempts=200, ExceptionsToHandle=new Type[] { typeof(TimeoutException) }), TimingStatistics]
        public GetIataOtherChargeCodeMaintenanceLookupsResponse GetIataOtherChargeCodeMaintenanceLookups(GetIataOtherChargeCodeMaintenanceLookupsRequest request)
        {
            GetIataOtherChargeCodeMaintenanceLookupsResponse response = this.GetIataOtherChargeCodeMaintenanceLookupsInternal(request);
            return response;
        }

        /// <summary>
        /// The security declaration, exemption, screening and regulated entity lookups follow the
        /// same pattern. Each makes one Internal call per invocation and returns the response as
        /// the service gave it.
        /// </summary>
        [LogExceptionsAndRetry(MaximumRetryAttempts=3, MillisecondsDelayBetweenAttempts=200, ExceptionsToHandle=new Type[] { typeof(TimeoutException) }), TimingStatistics]
        public GetConsignmentSecurityDeclarationStatusLookupsResponse GetConsignmentSecurityDeclarationStatusLookups(GetConsignmentSecurityDeclarationStatusLookupsRequest request)
        {
            GetConsignmentSecurityDeclarationStatusLookupsResponse response = this.GetConsignmentSecurityDeclarationStatusLookupsInternal(request);
            return response;
        }

        [LogExceptionsAndRetry(MaximumRetryAttempts=3, MillisecondsDelayBetweenAttempts=200, ExceptionsToHandle=new Type[] { typeof(TimeoutException) }), TimingStatistics]
        public GetExemptionCodeLookupsResponse GetExemptionCodeLookups(GetExemptionCodeLookupsRequest request)
        {
            GetExemptionCodeLookupsResponse response = this.GetExemptionCodeLookupsInternal(request);
            return response;
        }

        [LogExceptionsAndRetry(MaximumRetryAttempts=3, MillisecondsDelayBetweenAttempts=200, ExceptionsToHandle=new Type[] { typeof(TimeoutException) }), TimingStatistics]
        public GetScreeningMethodLookupsResponse GetScreeningMethodLookups(GetScreeningMethodLookupsRequest request)
        {
            GetScreeningMethodLookupsResponse response = this.GetScreeningMethodLookupsInternal(request);
            return response;
        }

        [TimingStatistics, LogExceptionsAndRetry(MaximumRetryAttempts=3, MillisecondsDelayBetweenAttempts=200, ExceptionsToHandle=new Type[] { typeof(TimeoutException) })]
        public GetRegulatedEntityCategoryLookupsResponse GetRegulatedEntityCategoryLookups(GetRegulatedEntityCategoryLookupsRequest request)
        {
            GetRegulatedEntityCategoryLookupsResponse response = this.GetRegulatedEntityCategoryLookupsInternal(request);
            return response;
        }

        /// <summary>
        /// The NCTS lookups, from here through GetNctsProcedureTypeLookups, use the same attribute
        /// settings and forwarding as the IATA ones above.
        /// </summary>
        [TimingStatistics, LogExceptionsAndRetry(MaximumRetryAttempts=3, MillisecondsDelayBetweenAttempts=200, ExceptionsToHandle=new Type[] { typeof(TimeoutException) })]
        public GetNctsControlResultCodeLookupsResponse GetNctsControlResultCodeLookups(GetNctsControlResultCodeLookupsRequest request)
        {
            GetNctsControlResultCodeLookupsResponse response = this.GetNctsControlResultCodeLookupsInternal(request);
            return response;
        }

        [LogExceptionsAndRetry(MaximumRetryAttempts=3, MillisecondsDelayBetweenAttempts=200, ExceptionsToHandle=new Type[] { typeof(TimeoutException) }), TimingStatistics]
        public GetNctsDeclarationTypeLookupsResponse GetNctsDeclarationTypeLookups(GetNctsDeclarationTypeLookupsRequest request)
        {
            GetNctsDeclarationTypeLookupsResponse response = this.GetNctsDeclarationTypeLookupsInternal(request);
            return response;
        }

        [LogExceptionsAndRetry(MaximumRetryAttempts=3, MillisecondsDelayBetweenAttempts=200, ExceptionsToHandle=new Type[] { typeof(TimeoutException) }), TimingStatistics]
        public GetNctsGuaranteeTypeLookupsResponse GetNctsGuaranteeTypeLookups(GetNctsGuaranteeTypeLookupsRequest request)
        {
            GetNctsGuaranteeTypeLookupsResponse response = this.GetNctsGuaranteeTypeLookupsInternal(request);
            return response;
        }

        [TimingStatistics, LogExceptionsAndRetry(MaximumRetryAttempts=3, MillisecondsDelayBetweenAttempts=200, ExceptionsToHandle=new Type[] { typeof(TimeoutException) })]
        public GetNctsPreviousDocumentTypeLookupsResponse GetNctsPreviousDocumentTypeLookups(GetNctsPreviousDocumentTypeLookupsRequest request)
        {
            GetNctsPreviousDocumentTypeLookupsResponse response = this.GetNctsPreviousDocumentTypeLookupsInternal(request);
            return response;
        }

        /// <summary>
        /// This is the last attributed wrapper. As with the others, an exception outside the
        /// handled list passes out unchanged, because the body has no catch.
        /// </summary>
        [TimingStatistics, LogExceptionsAndRetry(MaximumRetryAttempts=3, MillisecondsDelayBetweenAttempts=200, ExceptionsToHandle=new Type[] { typeof(TimeoutException) })]
        public GetNctsProcedureTypeLookupsResponse GetNctsProcedureTypeLookups(GetNctsProcedureTypeLookupsRequest request)
        {
            GetNctsProcedureTypeLookupsResponse response = this.GetNctsProcedureTypeLookupsInternal(request);
            return response;
        }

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
