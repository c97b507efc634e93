/*
 * Implements a group of ILookupService lookup operations on LookupServiceProxy. The group covers
 * NCTS codes, state and ICS codes, job-costing, sale and accrual statuses, VAT codes, payment
 * terms, charge codes, air waybill texts, and invoice and cost statuses. Every method here ignores
 * its request argument, makes no service call and returns the default value of its response type,
 * which is null when that type is a class. No state is shared, so calls may come in any order.
 */
using CYRETIX.Sequoia.Service.Contracts.LookupService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.LookupService.ServiceContracts;
using System.Security.Permissions;
using System.ServiceModel;


namespace CYRETIX.Sequoia.WcfProxy.ServiceProxies
{
    public partial class LookupServiceProxy : ILookupService
    {
        /// <summary>
        /// Callers must check the result before reading it, because a class-typed response comes
        /// back as null rather than as an empty lookup list.
        /// </summary>
        public GetNctsProducedDocumentCodeLookupsResponse GetNctsProducedDocumentCodeLookups(GetNctsProducedDocumentCodeLookupsRequest request)
        {
            return default(GetNctsProducedDocumentCodeLookupsResponse);
        }

        public GetNctsSpecialMentionCodeLookupsResponse GetNctsSpecialMentionCodeLookups(GetNctsSpecialMentionCodeLookupsRequest request)
        {
            return default(GetNctsSpecialMentionCodeLookupsResponse);
        }

        public GetNctsSpecificCircumstanceIndicatorLookupsResponse GetNctsSpecificCircumstanceIndicatorLookups(GetNctsSpecificCircumstanceIndicatorLookupsRequest request)
        {
            return default(GetNctsSpecificCircumstanceIndicatorLookupsResponse);
        }

        /// <summary>
        /// The request may be null: it is never dereferenced, so a null or malformed request raises
        /// no exception here.
        /// </summary>
        public GetDepStateLookupsResponse GetDepStateLookups(GetDepStateLookupsRequest request)
        {
            return default(GetDepStateLookupsResponse);
        }

        public GetIcsCodeLookupsResponse GetIcsCodeLookups(GetIcsCodeLookupsRequest request)
        {
            return default(GetIcsCodeLookupsResponse);
        }

        /// <summary>
        /// Nothing in the request affects the value returned, so two calls with different requests
        /// give equal results.
        /// </summary>
        public GetJobCostingStatusLookupsResponse GetJobCostingStatusLookups(GetJobCostingStatusLookupsRequest request)
        {
            return default(GetJobCostingStatusLookupsResponse);
        }

        public GetAccrualStatusLookupsResponse GetAccrualStatusLookups(GetAccrualStatusLookupsRequest request)
        {
            return default(GetAccrualStatusLookupsResponse);
        }

        public GetSaleStatusLookupsResponse GetSaleStatusLookups(GetSaleStatusLookupsRequest request)
        {
            return default(GetSaleStatusLookupsResponse);
        }

        /// <summary>
        /// Each call returns the same default, so callers cannot tell from the result what the
        /// request asked for.
        /// </summary>
        public GetJobCostingVatCodeLookupsResponse GetJobCostingVatCodeLookups(GetJobCostingVatCodeLookupsRequest request)
        {
            return default(GetJobCostingVatCodeLookupsResponse);
        }

        public GetAirWaybillTextLookupsResponse GetAirWaybillTextLookups(GetAirWaybillTextLookupsRequest request)
        {
            return default(GetAirWaybillTextLookupsResponse);
        }

        public GetJobCostingSalesInvoiceStatusLookupsResponse GetJobCostingSalesInvoiceStatusLookups(GetJobCostingSalesInvoiceStatusLookupsRequest request)
        {
            return default(GetJobCostingSalesInvoiceStatusLookupsResponse);
        }

        public GetJobCostingTermsOfPaymentLookupsResponse GetJobCostingTermsOfPaymentLookups(GetJobCostingTermsOfPaymentLookupsRequest request)
        {
            return default(GetJobCostingTermsOfPaymentLookupsResponse);
        }

        public GetJobCostingChargeCodeLookupsResponse GetJobCostingChargeCodeLookups(GetJobCostingChargeCodeLookupsRequest request)
        {
            return default(GetJobCostingChargeCodeLookupsResponse);
        }

        public GetPurchaseInvoiceStatusLookupsResponse GetPurchaseInvoiceStatusLookups(GetPurchaseInvoiceStatusLookupsRequest request)
        {
            return default(GetPurchaseInvoiceStatusLookupsResponse);
        }

        public GetActualCostStatusLookupsResponse GetActualCostStatusLookups(GetActualCostStatusLookupsRequest request)
        {
            // Like the others, this reads or writes no field of the proxy, so concurrent calls
            // need no locking.
            return default(GetActualCostStatusLookupsResponse);
        }
    }
}
