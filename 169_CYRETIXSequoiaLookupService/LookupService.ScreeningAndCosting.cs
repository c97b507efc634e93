/*
 * Answers lookup requests for exemption codes, screening methods, regulated entity categories,
 * DepStates, ICS codes and several job-costing lists by reading them through the shared
 * m_LookupsDataProvider field. Every method takes the same path: it writes a debug line, then
 * checks the request's Query. A null Query, or a null or empty QueryValue, is treated as a request
 * for the full list and calls the provider overload with no arguments; otherwise QueryValue goes
 * to the overload that takes a string. The result is wrapped in a new response whose single list
 * property is set, and the methods share no state besides the provider and the logger. A null
 * request itself is not checked, so it ends in a NullReferenceException on request.Query.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Service.Contracts.LookupService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.LookupService.ServiceContracts;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.LookupService
{
    public partial class LookupService
    {
        /// <summary>
        /// Example: a QueryValue of "" or a null Query gets every exemption code, while a
        /// QueryValue of "A1" is passed unchanged to the filtering overload and is logged first.
        /// </summary>
        private GetExemptionCodeLookupsResponse QueryExemptionCodes(GetExemptionCodeLookupsRequest request)
        {
            Logger.Debug("Querying for Exemption Code(s)");
            // The || short-circuits, so a null Query never reaches the QueryValue read on its
            // right.
            if (request.Query == null || string.IsNullOrEmpty(request.Query.QueryValue))
            {
                // Returning here skips the second debug line, so a filter value is logged only
                // when one is actually applied.
                return new GetExemptionCodeLookupsResponse {ExemptionCodes = m_LookupsDataProvider.GetExemptionCodeLookups()};
            }
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            return new GetExemptionCodeLookupsResponse
                {
                    ExemptionCodes = m_LookupsDataProvider.GetExemptionCodeLookups(request.Query.QueryValue)
                };
        }
        /// <summary>
        /// Same branching as the exemption code lookup, applied to screening methods.
        /// </summary>
        private GetScreeningMethodLookupsResponse QueryScreeningMethods(GetScreeningMethodLookupsRequest request)
        {
            Logger.Debug("Querying for ScreeningMethod(s)");
            if (request.Query == null || string.IsNullOrEmpty(request.Query.QueryValue))
            {
                return new GetScreeningMethodLookupsResponse { ScreeningMethods = m_LookupsDataProvider.GetScreeningMethodLookups() };
            }
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            return new GetScreeningMethodLookupsResponse
                {
                    ScreeningMethods = m_LookupsDataProvider.GetScreeningMethodLookups(request.Query.QueryValue)
                };
        }

        /// <summary>
        /// Same branching again, here for regulated entity categories; only the provider call and
        /// the response property differ.
        /// </summary>
        private GetRegulatedEntityCategoryLookupsResponse QueryRegulatedEntityCategories(GetRegulatedEntityCategoryLookupsRequest request)
        {
            Logger.Debug("Querying for Regulated Entity Category(s)");
            if (request.Query == null || string.IsNullOrEmpty(request.Query.QueryValue))
            {
                return new GetRegulatedEntityCategoryLookupsResponse { RegulatedEntityCategories = m_LookupsDataProvider.GetRegulatedEntityCategoryLookups() };
            }
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            return new GetRegulatedEntityCategoryLookupsResponse
                {
                    RegulatedEntityCategories = m_LookupsDataProvider.GetRegulatedEntityCategoryLookups(request.Query.QueryValue)
                };
        }

        private GetDepStateLookupsResponse QueryDepStates(GetDepStateLookupsRequest request)
        {
            Logger.Debug("Querying for Dep States(s)");
            // The ?. operator yields null when Query is null, and string.IsNullOrEmpty treats that
            // null like an empty string. This single test therefore matches the two-part check
            // used in the methods above.
            if (string.IsNullOrEmpty(request.Query?.QueryValue))
            {
                return new GetDepStateLookupsResponse { DepStateLookups = m_LookupsDataProvider.GetDepStateLookups()};
            }
            // Query cannot be null here because the test above has already returned for a null
            // Query.
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            return new GetDepStateLookupsResponse
                {
                    DepStateLookups = m_LookupsDataProvider.GetDepStateLookups(request.Query.QueryValue)
                };
        }

        /// <summary>
        /// Unfiltered when QueryValue is null or empty; otherwise the value is handed to the
        /// provider as given.
        /// </summary>
        private GetIcsCodeLookupsResponse QueryIcsCodes(GetIcsCodeLookupsRequest request)
        {
            Logger.Debug("Querying for Ics Codes(s)");
            if (string.IsNullOrEmpty(request.Query?.QueryValue))
            {
                return new GetIcsCodeLookupsResponse { IcsCodeLookups = m_LookupsDataProvider.GetIcsCodeLookups() };
            }
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            return new GetIcsCodeLookupsResponse
                {
                    IcsCodeLookups = m_LookupsDataProvider.GetIcsCodeLookups(request.Query.QueryValue)
                };
        }

        /// <summary>
        /// Follows the same pattern for job costing statuses. The list goes into
        /// JobCostingStatusList rather than a property named after the method.
        /// </summary>
        private GetJobCostingStatusLookupsResponse QueryJobCostingStatuses(GetJobCostingStatusLookupsRequest request)
        {
            Logger.Debug("Querying for JobCosting Status");
            if (string.IsNullOrEmpty(request.Query?.QueryValue))
            {
                return new GetJobCostingStatusLookupsResponse { JobCostingStatusList = m_LookupsDataProvider.GetJobCostingStatusLookups() };
            }
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            return new GetJobCostingStatusLookupsResponse
                {
                    JobCostingStatusList = m_LookupsDataProvider.GetJobCostingStatusLookups(request.Query.QueryValue)
                };
        }

        /// <summary>
        /// Accrual status lookup with the same full-list or filtered split.
        /// </summary>
        private GetAccrualStatusLookupsResponse QueryAccrualStatuses(GetAccrualStatusLookupsRequest request)
        {
            Logger.Debug("Querying for Accrual Status");
            if (string.IsNullOrEmpty(request.Query?.QueryValue))
            {
                return new GetAccrualStatusLookupsResponse { AccrualStatusList = m_LookupsDataProvider.GetAccrualStatusLookups() };
            }
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            return new GetAccrualStatusLookupsResponse
                {
                    AccrualStatusList = m_LookupsDataProvider.GetAccrualStatusLookups(request.Query.QueryValue)
                };
        }

        /// <summary>
        /// Sale status lookup; an empty QueryValue such as "" returns every sale status rather than
        /// none.
        /// </summary>
        private GetSaleStatusLookupsResponse QuerySaleStatuses(GetSaleStatusLookupsRequest request)
        {
            Logger.Debug("Querying for Sale Status");
            if (string.IsNullOrEmpty(request.Query?.QueryValue))
            {
                return new GetSaleStatusLookupsResponse { SaleStatusList = m_LookupsDataProvider.GetSaleStatusLookups() };
            }
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            return new GetSaleStatusLookupsResponse
                {
                    SaleStatusList = m_LookupsDataProvider.GetSaleStatusLookups(request.Query.QueryValue)
                };
        }

        /// <summary>
        /// VAT codes for job costing, fetched with the same rule on QueryValue.
        /// </summary>
        private GetJobCostingVatCodeLookupsResponse QueryJobCostingVatCodes(GetJobCostingVatCodeLookupsRequest request)
        {
            Logger.Debug("Querying for JobCosting VatCode");
            if (string.IsNullOrEmpty(request.Query?.QueryValue))
            {
                return new GetJobCostingVatCodeLookupsResponse { VatCodes = m_LookupsDataProvider.GetJobCostingVatCodeLookups() };
            }
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            return new GetJobCostingVatCodeLookupsResponse
                {
                    VatCodes = m_LookupsDataProvider.GetJobCostingVatCodeLookups(request.Query.QueryValue)
                };
        }

        /// <summary>
        /// Air waybill texts, with the same split between the full list and a filtered list.
        /// </summary>
        private GetAirWaybillTextLookupsResponse QueryAirWaybillTexts(GetAirWaybillTextLookupsRequest request)
        {
            Logger.Debug("Querying for AirWaybill Text");
            if (string.IsNullOrEmpty(request.Query?.QueryValue))
            {
                return new GetAirWaybillTextLookupsResponse { AirWaybillTextList = m_LookupsDataProvider.GetAirWaybillTextLookups() };
            }
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            return new GetAirWaybillTextLookupsResponse
                {
                    AirWaybillTextList = m_LookupsDataProvider.GetAirWaybillTextLookups(request.Query.QueryValue)
                };
        }

        /// <summary>
        /// Same two branches as the other methods, written as one conditional expression. Unlike
        /// them, it writes no debug line with the filter value, so a filtered call leaves only the
        /// message below in the log.
        /// </summary>
        private GetJobCostingChargeCodeLookupsResponse QueryJobCostingChargeCodes(GetJobCostingChargeCodeLookupsRequest request)
        {
            Logger.Debug("Querying for JobCosting Charge Codes");
            // In the false branch, request.Query.QueryValue is reached only after the ?. test
            // found a non-empty value, so Query is not null there.
            return string.IsNullOrEmpty(request.Query?.QueryValue)
                ? new GetJobCostingChargeCodeLookupsResponse { JobCostingChargeCodeList = m_LookupsDataProvider.GetJobCostingChargeCodeLookups() }
                : new GetJobCostingChargeCodeLookupsResponse
                {
                    JobCostingChargeCodeList = m_LookupsDataProvider.GetJobCostingChargeCodeLookups(request.Query.QueryValue)
                };
        }
    }
}
