/*
 * Exposes customs lookup operations as thin entry points. Each one runs under a WCF transaction
 * scope and returns whatever a helper method of the same partial class produces for the unchanged
 * request. Any branching, filtering or provider access happens inside those helpers.
 */
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.LookupService.DataContracts;

namespace CYRETIX.Sequoia.LookupService
{
    public partial class LookupService : CYRETIX.Sequoia.Service.Contracts.LookupService.ServiceContracts.ILookupService
    {
        /// <summary>
        /// TransactionScopeRequired makes WCF run the operation inside a transaction scope. The
        /// request passes to QueryBadges unchanged.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetBadgeLookupsResponse GetBadgeLookups(GetBadgeLookupsRequest request)
        {
            return QueryBadges(request);
        }

        /// <summary>
        /// UN location lookups are produced by QueryUnLocations. This wrapper adds only the
        /// transaction requirement.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetUnLocationLookupsResponse GetUnLocationLookups(GetUnLocationLookupsRequest request)
        {
            return QueryUnLocations(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetSdcCodeLookupsResponse GetSdcCodeLookups(GetSdcCodeLookupsRequest request)
        {
            return QuerySdcCodeLookups(request);
        }

        /// <summary>
        /// Air carrier lookups are forwarded to QueryAirCarrierLookups inside the operation's
        /// transaction scope.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetAirCarrierLookupsResponse GetAirCarrierLookups(GetAirCarrierLookupsRequest request)
        {
            return QueryAirCarrierLookups(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetAgentLookupsResponse GetAgentLookups(GetAgentLookupsRequest request)
        {
            return QueryAgentLookups(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetShedLookupsResponse GetShedLookups(GetShedLookupsRequest request)
        {
            return QueryShedLookups(request);
        }

        /// <summary>
        /// Customs status lookups come directly from QueryCustomsStatusLookups. No logging or
        /// filtering happens at this level.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetCustomsStatusLookupsResponse GetCustomsStatusLookups(GetCustomsStatusLookupsRequest request)
        {
            return QueryCustomsStatusLookups(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetDeclarationTypeLookupsResponse GetDeclarationTypeLookups(GetDeclarationTypeLookupsRequest request)
        {
            return QueryDeclarationTypeLookups(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetEntryRouteLookupsResponse GetEntryRouteLookups(GetEntryRouteLookupsRequest request)
        {
            return QueryEntryRouteLookups(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetTransportModeLookupsResponse GetTransportModeLookups(GetTransportModeLookupsRequest request)
        {
            return QueryTransportModeLookups(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetRepresentationLookupsResponse GetRepresentationLookups(GetRepresentationLookupsRequest request)
        {
            return QueryRepresentationLookups(request);
        }

        /// <summary>
        /// EU customs office lookups are delegated unchanged, like the other operations in this
        /// group.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetEuCustomsOfficeLookupsResponse GetEuCustomsOfficeLookups(GetEuCustomsOfficeLookupsRequest request)
        {
            return QueryEuCustomsOfficeLookups(request);
        }

        /// <summary>
        /// The helper for this operation follows the naming pattern with the suffix 2 rather than a
        /// Query prefix. The call is still a direct pass-through.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetStatusOfExportEntryLookupsResponse GetStatusOfExportEntryLookups(GetStatusOfExportEntryLookupsRequest request)
        {
            return GetStatusOfExportEntryLookups2(request);
        }

        /// <summary>
        /// The public operation is named GetAiStatementCodesLookups, while its helper is
        /// GetAiStatementCodeLookups2. Callers bind to the public name.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetAiStatementCodeLookupsResponse GetAiStatementCodesLookups(GetAiStatementCodeLookupsRequest request)
        {
            return GetAiStatementCodeLookups2(request);
        }

        /// <summary>
        /// External job reference types are returned by GetExternalJobReferenceTypeLookups2 within
        /// the operation's transaction scope.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetExternalJobReferenceTypeLookupsResponse GetExternalJobReferenceTypeLookups(GetExternalJobReferenceTypeLookupsRequest request)
        {
            return GetExternalJobReferenceTypeLookups2(request);
        }
    }
}
