/*
 * Defines the core of the lookup service: its per-call service behaviour, the two injected data
 * providers, and the reference lookups for countries, currencies, duty, VAT, valuation and similar
 * codes. Each operation here runs in a transaction scope, wraps a Query... method in
 * Logger.WriteCall with the request and a pair of begin and end labels naming the operation, and
 * returns what WriteCall yields. Providers are stored once per instance in readonly fields, and
 * because instances are created per call, nothing set during one request is seen by the next.
 */
using System.ServiceModel;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Service.Contracts.LookupService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.LookupService.ServiceContracts;
using CYRETIX.Sequoia.Services.Common.LoggingService;
using CYRETIX.Sequoia.Service.Common.FaultHandling;

namespace CYRETIX.Sequoia.LookupService
{
    [ServiceBoundaryErrorHandler]
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    public partial class LookupService : ILookupService
    {
        /// <summary>
        /// Shared by every partial of LookupService; all the filtered and unfiltered helpers read
        /// their data through this field, so it must be non-null before any of those operations
        /// runs.
        /// </summary>
        private readonly ILookupsDataProvider m_LookupsDataProvider;
        /// <summary>
        /// Set alongside the main provider and held for the lifetime of the per-call instance.
        /// </summary>
        private readonly IHeliosLookupsDataProvider m_HeliosLookupsDataProvider;

        /// <summary>
        /// Both providers are taken as constructor arguments and stored as given, so whatever
        /// creates each per-call instance must supply them; a null argument is not rejected here
        /// and would surface only when an operation dereferences the field.
        /// </summary>
        public LookupService(ILookupsDataProvider lookupsDataProvider, IHeliosLookupsDataProvider heliosLookupsDataProvider)
        {
            m_LookupsDataProvider = lookupsDataProvider;
            m_HeliosLookupsDataProvider = heliosLookupsDataProvider;
        }

        /// <summary>
        /// WriteCall receives a lambda rather than the query result, so QueryCountryLookups runs
        /// only when WriteCall invokes it; the lambda's parameter c is not used.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetCountryLookupsResponse GetCountryLookups(GetCountryLookupsRequest request)
        {
            return Logger.WriteCall
                (
                c => QueryCountryLookups(request)
                , request
                , "Begin LookupService.GetCountryLookups"
                , "End LookupService.GetCountryLookups"
                );
        }

        /// <summary>
        /// The label strings are plain literals, so when an operation is copied to add a new lookup
        /// both labels must be renamed to keep the log naming the right operation.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetCountryGroupLookupsResponse GetCountryGroupLookups(GetCountryGroupLookupsRequest request)
        {
            return Logger.WriteCall
            (
            c => QueryCountryGroupLookups(request)
            , request
            , "Begin LookupService.GetCountryGroupLookups"
            , "End LookupService.GetCountryGroupLookups"
            );
        }

        /// <summary>
        /// TransactionScopeRequired makes WCF run the operation, and so the wrapped query, inside a
        /// transaction scope that completes automatically when the method returns without an
        /// exception.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetCpcCodeLookupsResponse GetCpcCodeLookups(GetCpcCodeLookupsRequest request)
        {
            return Logger.WriteCall
                (
                c => QueryCpcCodeLookups(request)
                , request
                , "Begin LookupService.GetCpcCodeLookups"
                , "End LookupService.GetCpcCodeLookups"
                );
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetCurrencyLookupsResponse GetCurrencyLookups(GetCurrencyLookupsRequest request)
        {
            return Logger.WriteCall
                (
                c => QueryCurrencyLookups(request)
                , request
                , "Begin LookupService.GetCurrencyLookups"
                , "End LookupService.GetCurrencyLookups"
                );
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetDocumentCodeLookupsResponse GetDocumentCodeLookups(GetDocumentCodeLookupsRequest request)
        {
            return Logger.WriteCall
                (
                c => QueryDocumentCodeLookups(request)
                , request
                , "Begin LookupService.GetDocumentCodeLookups"
                , "End LookupService.GetDocumentCodeLookups"
                );
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetDocumentStatusLookupsResponse GetDocumentStatusLookups(GetDocumentStatusLookupsRequest request)
        {
            return Logger.WriteCall
                (
                c => QueryDocumentStatusLookups(request)
                , request
                , "Begin LookupService.GetDocumentStatusLookups"
                , "End LookupService.GetDocumentStatusLookups"
                );
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetDutyRateLookupsResponse GetDutyRateLookups(GetDutyRateLookupsRequest request)
        {
            // From here the wrapped helpers drop the Lookups suffix (QueryDutyRates,
            // QueryDutyTypes and so on), while the begin and end labels still use the public
            // operation name.
            return Logger.WriteCall
                (
                c => QueryDutyRates(request)
                , request
                , "Begin LookupService.GetDutyRateLookups"
                , "End LookupService.GetDutyRateLookups"
                );
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetDutyTypeLookupsResponse GetDutyTypeLookups(GetDutyTypeLookupsRequest request)
        {
            return Logger.WriteCall
                (
                c => QueryDutyTypes(request)
                , request
                , "Begin LookupService.GetDutyTypeLookups"
                , "End LookupService.GetDutyTypeLookups"
                );
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetPackageKindLookupsResponse GetPackageKindLookups(GetPackageKindLookupsRequest request)
        {
            return Logger.WriteCall
                (
                c => QueryPackageKinds(request)
                , request
                , "Begin LookupService.GetPackageKindLookups"
                , "End LookupService.GetPackageKindLookups"
                );
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetPreferenceCodeLookupsResponse GetPreferenceCodeLookups(GetPreferenceCodeLookupsRequest request)
        {
            return Logger.WriteCall
                (
                c => QueryPreferenceCodes(request)
                , request
                , "Begin LookupService.GetPreferenceCodeLookups"
                , "End LookupService.GetPreferenceCodeLookups"
                );
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetValuationAdjustmentCodeLookupsResponse GetValuationAdjustmentCodeLookups(GetValuationAdjustmentCodeLookupsRequest request)
        {
            return Logger.WriteCall
                (
                c => QueryValuationAdjustmentCodes(request)
                , request
                , "Begin LookupService.GetValuationAdjustmentCodeLookups"
                , "End LookupService.GetValuationAdjustmentCodeLookups"
                );
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetValuationMethodLookupsResponse GetValuationMethodLookups(GetValuationMethodLookupsRequest request)
        {
            return Logger.WriteCall
                (
                c => QueryValuationMethods(request)
                , request
                , "Begin LookupService.GetValuationMethodLookups"
                , "End LookupService.GetValuationMethodLookups"
                );
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetVatRateLookupsResponse GetVatRateLookups(GetVatRateLookupsRequest request)
        {
            return Logger.WriteCall
                (
                c => QueryVatRates(request)
                , request
                , "Begin LookupService.GetVatRateLookups"
                , "End LookupService.GetVatRateLookups"
                );
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetIncoTermLookupsResponse GetIncoTermLookups(GetIncoTermLookupsRequest request)
        {
            // As in the other wrapped operations, the request object is both passed to WriteCall
            // and captured by the lambda, so the same instance reaches the logging wrapper and
            // QueryIncoTerms.
            return Logger.WriteCall
                (
                c => QueryIncoTerms(request)
                , request
                , "Begin LookupService.GetIncoTermLookups"
                , "End LookupService.GetIncoTermLookups"
                );
        }
    }
}
