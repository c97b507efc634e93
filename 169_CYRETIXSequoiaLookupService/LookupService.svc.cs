/*
 * Serves reference-data lookup lists for the service contract. The Ics container methods read from
 * the Helios lookups provider and drop entries whose ValidFrom has not yet passed. The remaining
 * methods read from the general lookups provider and return either a full list or a query-filtered
 * list, depending on whether the request carries a non-empty QueryValue. No results are cached, so
 * every call goes back to its provider. All methods share the one static logger and the two
 * provider fields, which must be assigned before any call or the call throws.
 */
using System;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Service.Contracts.LookupService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.LookupService.ServiceContracts;

namespace CYRETIX.Sequoia.LookupService
{
    public partial class LookupService : ILookupService
    {
        /// <summary>
        /// One logger for the whole class, shared by every instance. Inside this static initializer
        /// GetCurrentMethod is the type constructor, so DeclaringType resolves to LookupService and
        /// log entries carry that type.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public GetIcsContainerSizeAndTypeIdentificationLookupsResponse GetIcsContainerSizeAndTypeIdentificationLookups(
            GetIcsContainerSizeAndTypeIdentificationLookupsRequest request)
        {
            Logger.Debug("Invoking helios dataprovider GetIcsContainerSizeAndTypeIdentificationLookups");
            // Only the start of validity is checked, with a strict comparison against local time
            // read as each entry is tested. An entry with ValidFrom one hour ahead is left out
            // until that hour passes, and one equal to the current instant is also left out.
            // ToList materialises the result, so the response holds a list rather than a deferred
            // query. The request argument is not read.
            return new GetIcsContainerSizeAndTypeIdentificationLookupsResponse
            {
                IcsContainerSizeAndTypeIdentificationLookups = m_HeliosLookupsDataProvider.GetIcsContainerSizeAndTypeIdentificationLookups()
                    .Where(x => x.ValidFrom < DateTime.Now).ToList()
            };
        }

        public GetIcsContainerSupplierTypeCodeLookupsResponse GetIcsContainerSupplierTypeCodeLookups(
            GetIcsContainerSupplierTypeCodeLookupsRequest request)
        {
            Logger.Debug("Invoking helios dataprovider GetIcsContainerSupplierTypeCodeLookups");
            // Same Helios fetch and ValidFrom filter as the container size and type lookups,
            // applied to supplier type codes.
            return new GetIcsContainerSupplierTypeCodeLookupsResponse
            {
                IcsContainerSupplierTypeCodeLookups = m_HeliosLookupsDataProvider.GetIcsContainerSupplierTypeCodeLookups()
                    .Where(x => x.ValidFrom < DateTime.Now).ToList()
            };
        }

        public GetIcsContainerPackedStatusLookupsResponse GetIcsContainerPackedStatusLookups(
            GetIcsContainerPackedStatusLookupsRequest request)
        {
            Logger.Debug("Invoking helios dataprovider GetIcsContainerPackedStatusLookups");
            // Same pattern again, for packed-status codes; entries with a future ValidFrom are not
            // returned.
            return new GetIcsContainerPackedStatusLookupsResponse
            {
                IcsContainerPackedStatusLookups = m_HeliosLookupsDataProvider.GetIcsContainerPackedStatusLookups()
                    .Where(x => x.ValidFrom < DateTime.Now).ToList()
            };
        }

        /// <summary>
        /// Chooses between the provider's unfiltered overload and its string overload based on the
        /// request's query value. The request itself must not be null, since its Query property is
        /// read.
        /// </summary>
        public GetIcsDeclarationTemplateLookupResponse GetIcsDeclarationTemplateLookups(
            GetIcsDeclarationTemplateLookupRequest request)
        {
            Logger.Debug("Querying for ICS Declaration Templates");

            // The null-conditional makes a missing Query behave like an empty value, so both
            // return the full template list. A whitespace-only value such as " " is not empty and
            // takes the filtered path.
            if (string.IsNullOrEmpty(request.Query?.QueryValue))
            {
                return new GetIcsDeclarationTemplateLookupResponse()
                {
                    IcsDeclarationTemplateLookupList = m_LookupsDataProvider.GetIcsDeclarationTemplateLookups()
                };
            }

            // The lambda form leaves building the message to the logger. The value is logged as
            // the where clause, then handed unchanged to the provider.
            Logger.Debug(x => x.Message(@"Where clause for query is [{0}]", request.Query.QueryValue));

            return new GetIcsDeclarationTemplateLookupResponse()
            {
                IcsDeclarationTemplateLookupList = m_LookupsDataProvider.GetIcsDeclarationTemplateLookups(request.Query.QueryValue)
            };
        }

        public GetInventoryLinkedExportQuasalixErrorCodeLookupsResponse GetInventoryLinkedExportQuasalixErrorCodeLookups(GetInventoryLinkedExportQuasalixErrorCodeLookupsRequest request)
        {
            Logger.Debug("Querying for InventoryLinkedExportQuasalixErrorCodes");

            // Spelled-out form of the same test used for templates: null Query, null QueryValue
            // and "" all return every error code. Short-circuit evaluation ensures QueryValue is
            // only read once Query is known to be non-null.
            if (request.Query == null || string.IsNullOrEmpty(request.Query.QueryValue))
            {
                return new GetInventoryLinkedExportQuasalixErrorCodeLookupsResponse()
                {
                    InventoryLinkedExportQuasalixErrorCodes = m_LookupsDataProvider.GetInventoryLinkedExportQuasalixErrorCodeLookups()
                };
            }

            Logger.Debug(x => x.Message(@"Where clause for query is [{0}]", request.Query.QueryValue));

            return new GetInventoryLinkedExportQuasalixErrorCodeLookupsResponse()
            {
                InventoryLinkedExportQuasalixErrorCodes = m_LookupsDataProvider.GetInventoryLinkedExportQuasalixErrorCodeLookups(request.Query.QueryValue)
            };
        }

        /// <summary>
        /// Private helper with the same two-branch shape: no query value returns all countries,
        /// otherwise the value goes to the filtering overload. Unlike the Helios lookups, results
        /// are passed through without a ValidFrom filter.
        /// </summary>
        private GetCountryLookupsResponse QueryCountryLookups(GetCountryLookupsRequest request)
        {
            Logger.Debug("Querying for Countries");

            if (request.Query == null || string.IsNullOrEmpty(request.Query.QueryValue))
            {
                return new GetCountryLookupsResponse
                {
                    Countries = m_LookupsDataProvider.GetCountryLookups()
                };
            }

            Logger.Debug(x => x.Message(@"Where clause for query is [{0}]", request.Query.QueryValue));

            return new GetCountryLookupsResponse
            {
                Countries = m_LookupsDataProvider.GetCountryLookups(request.Query.QueryValue)
            };
        }

        /// <summary>
        /// Country groups follow the identical branch and logging.
        /// </summary>
        private GetCountryGroupLookupsResponse QueryCountryGroupLookups(GetCountryGroupLookupsRequest request)
        {
            Logger.Debug("Querying for Country Groups");

            if (request.Query == null || string.IsNullOrEmpty(request.Query.QueryValue))
            {
                return new GetCountryGroupLookupsResponse
                {
                    CountryGroups = m_LookupsDataProvider.GetCountryGroupLookups()
                };
            }

            Logger.Debug(x => x.Message(@"Where clause for query is [{0}]", request.Query.QueryValue));

            return new GetCountryGroupLookupsResponse
            {
                CountryGroups = m_LookupsDataProvider.GetCountryGroupLookups(request.Query.QueryValue)
            };
        }

        /// <summary>
        /// Same two-branch lookup for Cpc codes.
        /// </summary>
        private GetCpcCodeLookupsResponse QueryCpcCodeLookups(GetCpcCodeLookupsRequest request)
        {
            Logger.Debug("Querying for CpcCodes");

            if (request.Query == null || string.IsNullOrEmpty(request.Query.QueryValue))
            {
                return new GetCpcCodeLookupsResponse
                {
                    CpcCodes = m_LookupsDataProvider.GetCpcCodeLookups()
                };
            }

            Logger.Debug(x => x.Message(@"Where clause for query is [{0}]", request.Query.QueryValue));

            return new GetCpcCodeLookupsResponse
            {
                CpcCodes = m_LookupsDataProvider.GetCpcCodeLookups(request.Query.QueryValue)
            };

        }

        /// <summary>
        /// Currencies: an empty query returns the provider's complete list, and any non-empty value
        /// is passed to the string overload as is.
        /// </summary>
        private GetCurrencyLookupsResponse QueryCurrencyLookups(GetCurrencyLookupsRequest request)
        {
            Logger.Debug("Querying for Currencies");

            if (request.Query == null || string.IsNullOrEmpty(request.Query.QueryValue))
            {
                return new GetCurrencyLookupsResponse
                {
                    Currencies = m_LookupsDataProvider.GetCurrencyLookups()
                };
            }

            Logger.Debug(x => x.Message(@"Where clause for query is [{0}]", request.Query.QueryValue));

            return new GetCurrencyLookupsResponse
            {
                Currencies = m_LookupsDataProvider.GetCurrencyLookups(request.Query.QueryValue)
            };
        }

        /// <summary>
        /// Document codes use the same shape; whatever the provider returns, including null, is
        /// placed in the response unchanged.
        /// </summary>
        private GetDocumentCodeLookupsResponse QueryDocumentCodeLookups(GetDocumentCodeLookupsRequest request)
        {
            Logger.Debug("Querying for DocumentCodes");

            if (request.Query == null || string.IsNullOrEmpty(request.Query.QueryValue))
            {
                return new GetDocumentCodeLookupsResponse
                {
                    DocumentCodes = m_LookupsDataProvider.GetDocumentCodeLookups()
                };
            }

            Logger.Debug(x => x.Message(@"Where clause for query is [{0}]", request.Query.QueryValue));

            return new GetDocumentCodeLookupsResponse
            {
                DocumentCodes = m_LookupsDataProvider.GetDocumentCodeLookups(request.Query.QueryValue)
            };
        }

        /// <summary>
        /// Document statuses, the last of the query-driven lookups, follow the same rule: an empty
        /// or missing query gives all rows, otherwise the provider's query overload decides what is
        /// returned.
        /// </summary>
        private GetDocumentStatusLookupsResponse QueryDocumentStatusLookups(GetDocumentStatusLookupsRequest request)
        {
            Logger.Debug("Querying for DocumentStatus");

            if (request.Query == null || string.IsNullOrEmpty(request.Query.QueryValue))
            {
                return new GetDocumentStatusLookupsResponse
                {
                    DocumentStatus = m_LookupsDataProvider.GetDocumentStatusLookups()
                };
            }

            Logger.Debug(x => x.Message(@"Where clause for query is [{0}]", request.Query.QueryValue));

            return new GetDocumentStatusLookupsResponse
            {
                DocumentStatus = m_LookupsDataProvider.GetDocumentStatusLookups(request.Query.QueryValue)
            };
        }
    }
}
