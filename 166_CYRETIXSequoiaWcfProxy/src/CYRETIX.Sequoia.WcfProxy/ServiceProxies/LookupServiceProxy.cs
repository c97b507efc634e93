namespace CYRETIX.Sequoia.WcfProxy.ServiceProxies
{
    using CYRETIX.Sequoia.Common;
    using CYRETIX.Sequoia.Service.Contracts.LookupService.DataContracts;
    using CYRETIX.Sequoia.Service.Contracts.LookupService.ServiceContracts;
    using System;
    using System.ServiceModel;

    public partial class LookupServiceProxy : ILookupService
    {
        [LogExceptionsAndRetry(MaximumRetryAttempts=3, MillisecondsDelayBetweenAttempts=200, ExceptionsToHandle=new Type[] { typeof(TimeoutException) }), TimingStatistics]
        public GetAirWaybillStatusLookupsResponse GetAirWaybillStatusLookups(GetAirWaybillStatusLookupsRequest request)
        {
            GetAirWaybillStatusLookupsResponse response = this.GetAirWaybillStatusLookupsInternal(request);
            return response;
        }

        [TimingStatistics, LogExceptionsAndRetry(MaximumRetryAttempts=3, MillisecondsDelayBetweenAttempts=200, ExceptionsToHandle=new Type[] { typeof(TimeoutException) })]
        public GetFwbStatusLookupsResponse GetFwbStatusLookups(GetFwbStatusLookupsRequest request)
        {
            GetFwbStatusLookupsResponse response = this.GetFwbStatusLookupsInternal(request);
            return response;
        }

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

        [TimingStatistics, LogExceptionsAndRetry(MaximumRetryAttempts=3, MillisecondsDelayBetweenAttempts=200, ExceptionsToHandle=new Type[] { typeof(TimeoutException) })]
        public GetMessagingBadgeLookupsResponse GetMessagingBadgesLookup(GetMessagingBadgeLookupsRequest request)
        {
            GetMessagingBadgeLookupsResponse response = this.GetMessagingBadgesLookupInternal(request);
            return response;
        }

        [LogExceptionsAndRetry(MaximumRetryAttempts=3, MillisecondsDelayBetweenAttempts=200, ExceptionsToHandle=new Type[] { typeof(TimeoutException) }), TimingStatistics]
        public GetIataOtherChargeCodeMaintenanceLookupsResponse GetIataOtherChargeCodeMaintenanceLookups(GetIataOtherChargeCodeMaintenanceLookupsRequest request)
        {
            GetIataOtherChargeCodeMaintenanceLookupsResponse response = this.GetIataOtherChargeCodeMaintenanceLookupsInternal(request);
            return response;
        }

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

        [TimingStatistics, LogExceptionsAndRetry(MaximumRetryAttempts=3, MillisecondsDelayBetweenAttempts=200, ExceptionsToHandle=new Type[] { typeof(TimeoutException) })]
        public GetNctsProcedureTypeLookupsResponse GetNctsProcedureTypeLookups(GetNctsProcedureTypeLookupsRequest request)
        {
            GetNctsProcedureTypeLookupsResponse response = this.GetNctsProcedureTypeLookupsInternal(request);
            return response;
        }
    }
}
