/*
 * Answers lookup requests by choosing between two calls on the shared m_LookupsDataProvider field
 * for each kind of lookup: an unfiltered fetch when the request carries no query text, or a
 * filtered fetch that passes the query text through unchanged. Each method builds a new response
 * object whose single collection property holds the provider's result, logging through Logger on
 * the way. No state is kept between calls, so the methods can run in any order. Only request.Query
 * is checked for null, so the request object itself must never be null.
 */
namespace CYRETIX.Sequoia.LookupService
{
    using System.Linq;

    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.Service.Contracts.LookupService.DataContracts;
    using CYRETIX.Sequoia.Service.Contracts.LookupService.ServiceContracts;

    public partial class LookupService : ILookupService
    {
        #region Shipment Type Lookup

        /// <summary>
        /// Get Shipment Types
        /// </summary>
        /// <param name="request">request</param>
        /// <returns>The <see cref="GetShipmentTypeLookupsResponse"/></returns>
        private GetShipmentTypeLookupsResponse QueryShipmentTypeLookups(GetShipmentTypeLookupsRequest request)
        {
            // The entry message is logged before the branch, so it appears once for every call,
            // filtered or not.
            Logger.Debug("Querying for Shipment types");

            // A null Query and an empty QueryValue are handled alike, so both fetch the full list.
            // For example, QueryValue "" takes this path, while " " is not empty and goes on to
            // the filtered call with the single space as its text.
            if (request.Query == null || string.IsNullOrEmpty(request.Query.QueryValue))
            {
                // The provider's result goes straight into the response with no copying or
                // post-processing, so whatever it returns, including null or an empty collection,
                // reaches the caller as is.
                return new GetShipmentTypeLookupsResponse
                       {
                          ShipmentTypes = m_LookupsDataProvider.GetShipmentTypeLookups()
                       };
            }
            // The query text is only logged once the unfiltered case has been ruled out. The
            // square brackets in the format make leading or trailing spaces in the value visible
            // in the log.
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            // The query text goes to the provider's overload unchanged. Any parsing or validation
            // of it is left to the provider, which is what decides how the text filters the rows.
            return new GetShipmentTypeLookupsResponse
            {
                ShipmentTypes = m_LookupsDataProvider.GetShipmentTypeLookups(request.Query.QueryValue)
            };
        }

        #endregion

        #region Shipment Category Lookup

        /// <summary>
        /// Get Shipment Categories
        /// </summary>
        /// <param name="request">request</param>
        /// <returns>The <see cref="GetShipmentCategoryLookupsResponse"/></returns>
        private GetShipmentCategoryLookupsResponse QueryShipmentCategoryLookups(GetShipmentCategoryLookupsRequest request)
        {
            Logger.Debug("Querying for Shipment categories");
            // This uses the same empty test as the shipment-type lookup, so a missing query here
            // also means every category is returned.
            if (request.Query == null || string.IsNullOrEmpty(request.Query.QueryValue))
            {
                return new GetShipmentCategoryLookupsResponse
                       {
                          ShipmentCategories = m_LookupsDataProvider.GetShipmentCategoryLookups()
                       };
            }
            // The second log line is written only on the filtered path, so the log shows whether a
            // category call was filtered.
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            // The category text goes to the provider unaltered, and the response carries the
            // provider's collection directly.
            return new GetShipmentCategoryLookupsResponse
            {
                ShipmentCategories = m_LookupsDataProvider.GetShipmentCategoryLookups(request.Query.QueryValue)
            };
        }

        #endregion

        #region Shipment State Lookup

        /// <summary>
        /// Get Shipment States
        /// </summary>
        /// <param name="request">request</param>
        /// <returns>The <see cref="GetShipmentStateLookupsResponse"/></returns>
        private GetShipmentStateLookupsResponse QueryShipmentStateLookups(GetShipmentStateLookupsRequest request)
        {
            Logger.Debug("Querying for Shipment states");
            // A null or empty query returns all shipment states from the provider's parameterless
            // overload.
            if (request.Query == null || string.IsNullOrEmpty(request.Query.QueryValue))
            {
                return new GetShipmentStateLookupsResponse
                       {
                          ShipmentStates = m_LookupsDataProvider.GetShipmentStateLookups()
                       };
            }

            // The filter text is logged before the filtered state fetch is made.
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            return new GetShipmentStateLookupsResponse
            {
                ShipmentStates = m_LookupsDataProvider.GetShipmentStateLookups(request.Query.QueryValue)
            };
        }

        #endregion

        #region CommunityTransitLookups

        /// <summary>
        /// This follows the same two-way pattern as the other lookups: no query text returns all
        /// community transit records, otherwise the text is handed to the provider's filtered
        /// overload and its result goes into CommunityTransitRecords.
        /// </summary>
        private GetCommunityTransitLookupsResponse QueryCommunityTransitLookups(GetCommunityTransitLookupsRequest request)
        {
            Logger.Debug("Querying for Community transits");

            // Null Query or empty QueryValue both select the unfiltered community transit fetch.
            if (request.Query == null || string.IsNullOrEmpty(request.Query.QueryValue))
            {
                return new GetCommunityTransitLookupsResponse
                {
                    CommunityTransitRecords = m_LookupsDataProvider.GetCommunityTransitLookups()
                };
            }
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            return new GetCommunityTransitLookupsResponse
            {
                CommunityTransitRecords = m_LookupsDataProvider.GetCommunityTransitLookups(request.Query.QueryValue)
            };
            
        }

        #endregion

        #region Tax Rate Lookups

        /// <summary>
        /// Get Tax rates
        /// </summary>
        /// <param name="request">The <see cref="GetTaxRateLookupsRequest"/>The request</param>
        /// <returns>The <see cref="GetTaxRateLookupsResponse"/></returns>
        private GetTaxRateLookupsResponse QueryTaxRateLookups(GetTaxRateLookupsRequest request)
        {
            Logger.Debug("Querying for tax rates");

            // Tax rates follow the same rule: without query text, every rate the provider returns
            // goes into TaxRates.
            if (request.Query == null || string.IsNullOrEmpty(request.Query.QueryValue))
            {
                return new GetTaxRateLookupsResponse
                       {
                          TaxRates = m_LookupsDataProvider.GetTaxRateLookups()
                       };
            }
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            // The filtered overload receives the raw query string, and its result fills TaxRates
            // unchanged.
            return new GetTaxRateLookupsResponse
            {
                TaxRates = m_LookupsDataProvider.GetTaxRateLookups(request.Query.QueryValue)
            };
        }

        #endregion

        #region Tax Type Lookups

        /// <summary>
        /// Get Tax types
        /// </summary>
        /// <param name="request">The <see cref="GetTaxTypeLookupsRequest"/> The Request</param>
        /// <returns>The <see cref="GetTaxTypeLookupsResponse"/></returns>
        private GetTaxTypeLookupsResponse QueryTaxTypeLookups(GetTaxTypeLookupsRequest request)
        {
            Logger.Debug("Querying for Tax Types");

            // Empty or missing query text means the full tax type list is requested.
            if (request.Query == null || string.IsNullOrEmpty(request.Query.QueryValue))
            {
                return new GetTaxTypeLookupsResponse
                       {
                          TaxTypes = m_LookupsDataProvider.GetTaxTypeLookups()
                       };
            }
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            // With query text present, the string goes to the filtered tax type overload without
            // trimming or other changes.
            return new GetTaxTypeLookupsResponse
            {
                TaxTypes = m_LookupsDataProvider.GetTaxTypeLookups(request.Query.QueryValue)
            };
        }

        #endregion

        #region Tax Override Code Lookups

        /// <summary>
        /// Get tax override codes
        /// </summary>
        /// <param name="request">The <see cref="GetTaxOverrideCodeLookupsRequest"/> The Request</param>
        /// <returns>The <see cref="GetTaxOverrideCodeLookupsResponse" />The tax override code reponse</returns>
        private GetTaxOverrideCodeLookupsResponse QueryTaxOverrideCodeLookups(GetTaxOverrideCodeLookupsRequest request)
        {
            Logger.Debug("Querying for tax override code lookups");

            // Tax override codes are fetched unfiltered whenever the query is null or its value is
            // empty.
            if (request.Query == null || string.IsNullOrEmpty(request.Query.QueryValue))
            {
                return new GetTaxOverrideCodeLookupsResponse
                       {
                          TaxOverrideCodes = m_LookupsDataProvider.GetTaxOverrideCodeLookups()
                       };
            }
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            // The filtered override-code fetch receives the query value exactly as supplied in the
            // request.
            return new GetTaxOverrideCodeLookupsResponse
            {
                TaxOverrideCodes = m_LookupsDataProvider.GetTaxOverrideCodeLookups(request.Query.QueryValue)
            };
        }

        #endregion

        #region MethodOfPayment Lookups

        /// <summary>
        /// Get Method of payments
        /// </summary>
        /// <param name="request">The <see cref="GetMethodOfPaymentLookupsRequest"/> request</param>
        /// <returns>The <see cref="GetMethodOfPaymentLookupsResponse" /> </returns>
        private GetMethodOfPaymentLookupsResponse QueryMethodOfPaymentLookups(GetMethodOfPaymentLookupsRequest request)
        {
            Logger.Debug("Querying for method of payments");

            // When no query text is supplied, every method of payment from the provider is
            // returned.
            if (request.Query == null || string.IsNullOrEmpty(request.Query.QueryValue))
            {
                return new GetMethodOfPaymentLookupsResponse
                       {
                          MethodOfPayments = m_LookupsDataProvider.GetMethodOfPaymentLookups()
                       };
            }
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            // The filtered path passes the query value on unchanged, and MethodOfPayments holds
            // whatever the provider returns.
            return new GetMethodOfPaymentLookupsResponse
            {
                MethodOfPayments =
                    m_LookupsDataProvider.GetMethodOfPaymentLookups(request.Query.QueryValue)
            };
        }
        #endregion

        #region TaxPaymentMethod LookUps

        /// <summary>
        /// Get tax payment methods
        /// </summary>
        /// <param name="request">The <see cref="GetTaxPaymentMethodLookupsRequest"/> request</param>
        /// <returns>The <see cref="GetTaxPaymentMethodLookupsResponse" /> </returns>
        private GetTaxPaymentMethodLookupsResponse QueryTaxPaymentMethodLookups(GetTaxPaymentMethodLookupsRequest request)
        {
            Logger.Debug("Querying for method of payments");

            // Tax payment methods use the same empty-query rule, so an unfiltered fetch fills
            // TaxPaymentMethodRecords.
            if (request.Query == null || string.IsNullOrEmpty(request.Query.QueryValue))
            {
                return new GetTaxPaymentMethodLookupsResponse
                       {
                          TaxPaymentMethodRecords = m_LookupsDataProvider.GetTaxPaymentMethodLookups()
                       };
            }
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            // Given query text, the filtered tax payment method fetch receives it unaltered.
            return new GetTaxPaymentMethodLookupsResponse
            {
                TaxPaymentMethodRecords =
                    m_LookupsDataProvider.GetTaxPaymentMethodLookups(request.Query.QueryValue)
            };
        }
        #endregion

        #region Dan Prefix

        /// <summary>
        /// Get dan prefixes
        /// </summary>
        /// <param name="request">The <see cref="GetDanPrefixLookupsRequest"/> request</param>
        /// <returns>The <see cref="GetDanPrefixLookupsResponse" /> </returns>
        private GetDanPrefixLookupsResponse QueryDanPrefixLookups(GetDanPrefixLookupsRequest request)
        {
            Logger.Debug("Querying for dan prefix");

            // With a null Query or empty QueryValue, all dan prefix records are fetched.
            if (request.Query == null || string.IsNullOrEmpty(request.Query.QueryValue))
            {
                return new GetDanPrefixLookupsResponse
                {
                    DanPrefixRecords = m_LookupsDataProvider.GetDanPrefixLookups()
                };
            }
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            // Otherwise the query value is passed to the provider's filtered dan prefix overload,
            // and its result is returned in DanPrefixRecords.
            return new GetDanPrefixLookupsResponse
            {
                DanPrefixRecords =
                    m_LookupsDataProvider.GetDanPrefixLookups(request.Query.QueryValue)
            };
        }
        #endregion

    }
}
