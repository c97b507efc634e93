/*
 * Answers the lookup service's CDS lookup requests by passing each to a data provider and wrapping
 * the result in the matching response type. Every method except the last follows one path: log a
 * debug line, read request.Query?.QueryValue, then call the provider's parameterless method when
 * that value is null or empty, or its one-argument overload with the value otherwise. Those
 * methods all use the m_LookupsDataProvider field. The commodity additional code query instead
 * uses m_HeliosLookupsDataProvider and ignores its request. None of the methods stores anything on
 * the class between calls.
 */
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Service.Contracts.LookupService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.LookupService.ServiceContracts;
using CYRETIX.Sequoia.Service.Common.FaultHandling;

namespace CYRETIX.Sequoia.LookupService
{
    public partial class LookupService : ILookupService
    {
        /// <summary>
        /// Returns every CDS document code lookup when no query value is given, and otherwise the
        /// provider's result for that value. The request itself must not be null, because only
        /// Query and QueryValue are null-checked.
        /// </summary>
        private GetCdsDocumentCodeLookupsResponse QueryCdsDocumentCodes(GetCdsDocumentCodeLookupsRequest request)
        {
            Logger.Debug("Querying for CDS Document Codes");

            // Null-conditional access folds three cases into one: a null Query, a null QueryValue
            // and an empty QueryValue all return the unfiltered list. A value of only spaces is
            // not empty, so it goes to the filtered call.
            if (string.IsNullOrEmpty(request.Query?.QueryValue))
            {
                return new GetCdsDocumentCodeLookupsResponse
                {
                    CdsDocumentCodeLookups = m_LookupsDataProvider.GetCdsDocumentCodeLookups()
                };
            }
            // Past the check, Query is known to be non-null, so the callback can read
            // request.Query.QueryValue without the null-conditional operator. Moving this line
            // above the check would throw when Query is null.
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            // Given "ABC", the value reaches the provider unchanged, and the provider decides how
            // it selects rows.
            return new GetCdsDocumentCodeLookupsResponse
            {
                CdsDocumentCodeLookups = m_LookupsDataProvider.GetCdsDocumentCodeLookups(request.Query.QueryValue)
            };
        }

        /// <summary>
        /// Uses the same split as the document code query: a missing or empty QueryValue yields the
        /// full AiStatement code list, and any other value goes to the provider's one-argument
        /// overload.
        /// </summary>
        private GetCdsAiStatementCodeLookupsResponse QueryCdsAiStatementCodes(GetCdsAiStatementCodeLookupsRequest request)
        {
            Logger.Debug("Querying for CDS AiStatement Codes");

            if (string.IsNullOrEmpty(request.Query?.QueryValue))
            {
                return new GetCdsAiStatementCodeLookupsResponse
                {
                    CdsAiStatementCodeLookups = m_LookupsDataProvider.GetCdsAiStatementCodeLookups()
                };
            }
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            return new GetCdsAiStatementCodeLookupsResponse
            {
                CdsAiStatementCodeLookups = m_LookupsDataProvider.GetCdsAiStatementCodeLookups(request.Query.QueryValue)
            };
        }

        /// <summary>
        /// Preference lookups use the same rule, and the request must again be non-null. The log
        /// text here has no CDS prefix, unlike most of its neighbours.
        /// </summary>
        private GetCdsPreferenceLookupsResponse QueryCdsPreferences(GetCdsPreferenceLookupsRequest request)
        {
            Logger.Debug("Querying for Preference Codes");
            if (string.IsNullOrEmpty(request.Query?.QueryValue))
            {
                return new GetCdsPreferenceLookupsResponse
                {
                    CdsPreferenceLookups = m_LookupsDataProvider.GetCdsPreferenceLookups()
                };
            }
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            return new GetCdsPreferenceLookupsResponse
            {
                CdsPreferenceLookups =
                    m_LookupsDataProvider.GetCdsPreferenceLookups(request.Query.QueryValue)
            };
        }

        /// <summary>
        /// Tax type lookups split on QueryValue the same way. A null Query behaves exactly like an
        /// empty value.
        /// </summary>
        private GetCdsTaxTypeLookupsResponse QueryCdsTaxTypes(GetCdsTaxTypeLookupsRequest request)
        {
            Logger.Debug("Querying for Tax Types");
            if (string.IsNullOrEmpty(request.Query?.QueryValue))
            {
                return new GetCdsTaxTypeLookupsResponse
                {
                    CdsTaxTypeLookups = m_LookupsDataProvider.GetCdsTaxTypeLookups()
                };
            }
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            return new GetCdsTaxTypeLookupsResponse
            {
                CdsTaxTypeLookups =
                    m_LookupsDataProvider.GetCdsTaxTypeLookups(request.Query.QueryValue)
            };
        }

        /// <summary>
        /// Method of payment lookups. The empty constructor parentheses before the initializer have
        /// no effect on the result.
        /// </summary>
        private GetCdsMethodOfPaymentLookupsResponse QueryCdsMethodOfPayments(GetCdsMethodOfPaymentLookupsRequest request)
        {
            Logger.Debug("Querying for Method Of Payments");
            if (string.IsNullOrEmpty(request.Query?.QueryValue))
            {
                return new GetCdsMethodOfPaymentLookupsResponse()
                {
                    CdsMethodOfPaymentLookups =
                        m_LookupsDataProvider.GetCdsMethodOfPaymentLookups()
                };
            }
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            return new GetCdsMethodOfPaymentLookupsResponse()
            {
                CdsMethodOfPaymentLookups =
                    m_LookupsDataProvider.GetCdsMethodOfPaymentLookups(request.Query.QueryValue)
            };
        }

        /// <summary>
        /// Supply chain actor role lookups: the full list when there is no query value, otherwise
        /// the filtered overload.
        /// </summary>
        private GetCdsSupplyChainActorRoleLookupsResponse QueryCdsSupplyChainActorRoles(GetCdsSupplyChainActorRoleLookupsRequest request)
        {
            Logger.Debug("Querying for Supply Chain Actor Roles");
            if (string.IsNullOrEmpty(request.Query?.QueryValue))
            {
                return new GetCdsSupplyChainActorRoleLookupsResponse
                {
                    CdsSupplyChainActorRoleLookups =
                        m_LookupsDataProvider.GetCdsSupplyChainActorRoleLookups()
                };
            }
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            return new GetCdsSupplyChainActorRoleLookupsResponse
            {
                CdsSupplyChainActorRoleLookups =
                    m_LookupsDataProvider.GetCdsSupplyChainActorRoleLookups(request.Query.QueryValue)
            };
        }

        /// <summary>
        /// Fiscal reference role lookups follow the identical two-branch pattern.
        /// </summary>
        private GetCdsFiscalReferenceRoleLookupsResponse QueryCdsFiscalReferenceRoles(GetCdsFiscalReferenceRoleLookupsRequest request)
        {
            Logger.Debug("Querying for Fiscal Reference Role");
            if (string.IsNullOrEmpty(request.Query?.QueryValue))
            {
                return new GetCdsFiscalReferenceRoleLookupsResponse
                {
                    CdsFiscalReferenceRoleLookups =
                        m_LookupsDataProvider.GetCdsFiscalReferenceRoleLookups()
                };
            }
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            return new GetCdsFiscalReferenceRoleLookupsResponse
            {
                CdsFiscalReferenceRoleLookups =
                    m_LookupsDataProvider.GetCdsFiscalReferenceRoleLookups(request.Query.QueryValue)
            };
        }

        /// <summary>
        /// The result is set on CdsMeasurementUnits rather than a property ending in Lookups, so
        /// callers must read that property name.
        /// </summary>
        private GetCdsMeasurementUnitLookupsResponse QueryCdsMeasurementUnits(GetCdsMeasurementUnitLookupsResquest request)
        {
            Logger.Debug("Querying for Measurement Unit");
            if (string.IsNullOrEmpty(request.Query?.QueryValue))
            {
                return new GetCdsMeasurementUnitLookupsResponse()
                {
                    CdsMeasurementUnits =
                        m_LookupsDataProvider.GetCdsMeasurementUnitLookups()
                };
            }
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            return new GetCdsMeasurementUnitLookupsResponse()
            {
                CdsMeasurementUnits =
                    m_LookupsDataProvider.GetCdsMeasurementUnitLookups(request.Query.QueryValue)
            };
        }

        /// <summary>
        /// Goods locations are placed in GoodsLocations, a property without the Cds prefix used by
        /// most other responses here.
        /// </summary>
        private GetCdsGoodsLocationLookupsResponse QueryCdsGoodsLocations(GetCdsGoodsLocationLookupsRequest request)
        {
            Logger.Debug("Querying for Cds Goods locations");
            if (string.IsNullOrEmpty(request.Query?.QueryValue))
            {
                return new GetCdsGoodsLocationLookupsResponse()
                {
                    GoodsLocations =
                        m_LookupsDataProvider.GetCdsGoodsLocationLookups()
                };
            }
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            return new GetCdsGoodsLocationLookupsResponse()
            {
                GoodsLocations =
                    m_LookupsDataProvider.GetCdsGoodsLocationLookups(request.Query.QueryValue)
            };
        }

        /// <summary>
        /// Additions and deductions come from GetAdditionDeductionLookups, the only provider method
        /// in this group without the Cds prefix. The split on QueryValue is unchanged.
        /// </summary>
        private GetCdsAdditionDeductionLookupsResponse QueryCdsAdditionDeductions(GetCdsAdditionDeductionLookupsRequest request)
        {
            Logger.Debug("Querying for Cds Additions and Deductions");
            if (string.IsNullOrEmpty(request.Query?.QueryValue))
            {
                return new GetCdsAdditionDeductionLookupsResponse
                {
                    AdditionsDeductions =
                        m_LookupsDataProvider.GetAdditionDeductionLookups()
                };
            }
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            return new GetCdsAdditionDeductionLookupsResponse
            {
                AdditionsDeductions =
                    m_LookupsDataProvider.GetAdditionDeductionLookups(request.Query.QueryValue)
            };
        }

        /// <summary>
        /// Unlike the other queries, this method never reads the request. Any Query it carries is
        /// ignored, and a null request does not throw here.
        /// </summary>
        private GetCdsCommodityAdditionalCodeLookupsResponse QueryCdsCommodityAdditionalCodes(GetCdsCommodityAdditionalCodeLookupsRequest request)
        {
            Logger.Debug("Invoking helios dataprovider GetCdsCommodityAdditionalCodeLookups  ");

            // Each call returns whatever the parameterless Helios provider method gives. No
            // filtered overload is called.
            return new GetCdsCommodityAdditionalCodeLookupsResponse
            {
                CdsCommodityAdditionalCodes = m_HeliosLookupsDataProvider.GetCdsCommodityAdditionalCodeLookups()                
            };
        }
    }
}
