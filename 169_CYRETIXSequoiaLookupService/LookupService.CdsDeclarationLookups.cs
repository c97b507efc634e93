/*
 * Answers CDS lookup requests for ten kinds of reference data, such as declaration statuses,
 * package types, procedure codes and delivery terms. Every handler has the same shape. It logs the
 * lookup kind. If the request carries no query value, it asks m_LookupsDataProvider for the full
 * list through the parameterless method. Otherwise it logs the value as a where clause and passes
 * it unchanged to the overload that takes a string. The result goes into a newly created response
 * object of the matching type, and no state is kept between calls beyond the shared provider field
 * and Logger.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Service.Contracts.LookupService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.LookupService.ServiceContracts;

namespace CYRETIX.Sequoia.LookupService
{
    public partial class LookupService : ILookupService
    {
        /// <summary>
        /// Declaration statuses. The request itself must not be null, because only Query is guarded
        /// with ?. before IsNullOrEmpty. A null Query, a null QueryValue and "" all take the
        /// unfiltered branch. A value such as " " is not empty, so it reaches the filtered overload
        /// as is, with no trimming.
        /// </summary>
        private GetCdsDeclarationStatusLookupsResponse FindDeclarationStatusLookups(GetCdsDeclarationStatusLookupsRequest request)
        {
            Logger.Debug("Querying for CDS Declaration Status");
            if (string.IsNullOrEmpty(request.Query?.QueryValue))
            {
                return new GetCdsDeclarationStatusLookupsResponse
                {
                    CdsDeclarationStatusLookups = m_LookupsDataProvider.GetCdsDeclarationStatusLookups()
                };
            }
            // This line is reached only when QueryValue is non-empty, so dereferencing
            // request.Query here cannot fail. The value is logged before the provider is queried.
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            return new GetCdsDeclarationStatusLookupsResponse
            {
                CdsDeclarationStatusLookups = m_LookupsDataProvider.GetCdsDeclarationStatusLookups(request.Query.QueryValue)
            };
        }

        /// <summary>
        /// Package types use the same split as the declaration status handler, and the result fills
        /// CdsPackageTypes.
        /// </summary>
        private GetCdsPackageTypeLookupsResponse FindPackageTypeLookups(GetCdsPackageTypeLookupsRequest request)
        {
            Logger.Debug("Querying for CDS Package types");
            if (string.IsNullOrEmpty(request.Query?.QueryValue))
            {
                return new GetCdsPackageTypeLookupsResponse
                {
                    CdsPackageTypes = m_LookupsDataProvider.GetCdsPackageTypeLookups()
                };
            }
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            return new GetCdsPackageTypeLookupsResponse
            {
                CdsPackageTypes = m_LookupsDataProvider.GetCdsPackageTypeLookups(request.Query.QueryValue)
            };
        }

        /// <summary>
        /// For authorisation holder types, an empty query value yields the provider's full list;
        /// otherwise the provider's string overload is given the raw value.
        /// </summary>
        private GetCdsAuthorisationHolderTypeLookupsResponse FindAuthorisationHolderTypeLookups(GetCdsAuthorisationHolderTypeLookupsRequest request)
        {
            Logger.Debug("Querying for CDS Authorisation holder types");
            if (string.IsNullOrEmpty(request.Query?.QueryValue))
            {
                return new GetCdsAuthorisationHolderTypeLookupsResponse
                {
                    CdsAuthorisationHolderTypes = m_LookupsDataProvider.GetCdsAuthorisationHolderTypeLookups()
                };
            }
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            return new GetCdsAuthorisationHolderTypeLookupsResponse
            {
                CdsAuthorisationHolderTypes = m_LookupsDataProvider.GetCdsAuthorisationHolderTypeLookups(request.Query.QueryValue)
            };
        }

        /// <summary>
        /// Previous document types are filled into CdsPreviousDocumentTypes. The guard and logging
        /// order match the other handlers, so changing the filter rule means changing all ten
        /// handlers.
        /// </summary>
        private GetCdsPreviousDocumentTypeLookupsResponse FindPreviousDocumentTypeLookups(GetCdsPreviousDocumentTypeLookupsRequest request)
        {
            Logger.Debug("Querying for CDS Previous document type types");
            if (string.IsNullOrEmpty(request.Query?.QueryValue))
            {
                return new GetCdsPreviousDocumentTypeLookupsResponse
                {
                    CdsPreviousDocumentTypes = m_LookupsDataProvider.GetCdsPreviousDocumentTypeLookups()
                };
            }
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            return new GetCdsPreviousDocumentTypeLookupsResponse
            {
                CdsPreviousDocumentTypes = m_LookupsDataProvider.GetCdsPreviousDocumentTypeLookups(request.Query.QueryValue)
            };
        }

        /// <summary>
        /// Procedure codes, for example: a QueryValue of "40" skips the early return, is logged
        /// inside brackets as [40], and is then passed to GetCdsProcedureCodeLookups("40").
        /// </summary>
        private GetCdsProcedureCodeLookupsResponse FindProcedureCodeLookups(GetCdsProcedureCodeLookupsRequest request)
        {
            Logger.Debug("Querying for CDS procedure codes");
            if (string.IsNullOrEmpty(request.Query?.QueryValue))
            {
                return new GetCdsProcedureCodeLookupsResponse
                {
                    CdsProcedureCodes = m_LookupsDataProvider.GetCdsProcedureCodeLookups()
                };
            }
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            return new GetCdsProcedureCodeLookupsResponse
            {
                CdsProcedureCodes = m_LookupsDataProvider.GetCdsProcedureCodeLookups(request.Query.QueryValue)
            };
        }

        /// <summary>
        /// Procedure additional codes are returned through CdsProcedureAdditionalCodes. This
        /// handler and FindProcedureCodeLookups call separate provider methods, so the two lists
        /// are fetched independently.
        /// </summary>
        private GetCdsProcedureAdditionalCodeLookupsResponse FindProcedureAdditionalCodeLookups(GetCdsProcedureAdditionalCodeLookupsRequest request)
        {
            Logger.Debug("Querying for CDS procedure additional codes");
            if (string.IsNullOrEmpty(request.Query?.QueryValue))
            {
                return new GetCdsProcedureAdditionalCodeLookupsResponse
                {
                    CdsProcedureAdditionalCodes = m_LookupsDataProvider.GetCdsProcedureAdditionalCodeLookups()
                };
            }
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            return new GetCdsProcedureAdditionalCodeLookupsResponse
            {
                CdsProcedureAdditionalCodes = m_LookupsDataProvider.GetCdsProcedureAdditionalCodeLookups(request.Query.QueryValue)
            };
        }

        /// <summary>
        /// Previous document categories are returned through PreviousDocumentCategories, a response
        /// property without the Cds prefix that most handlers here use.
        /// </summary>
        private GetCdsPreviousDocumentCategoryLookupsResponse FindPreviousDocumentCategoryLookups(GetCdsPreviousDocumentCategoryLookupsRequest request)
        {
            Logger.Debug("Querying for CDS previous document categories");
            if (string.IsNullOrEmpty(request.Query?.QueryValue))
            {
                return new GetCdsPreviousDocumentCategoryLookupsResponse
                {
                    PreviousDocumentCategories = m_LookupsDataProvider.GetCdsPreviousDocumentCategoryLookups()
                };
            }
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            return new GetCdsPreviousDocumentCategoryLookupsResponse
            {
                PreviousDocumentCategories = m_LookupsDataProvider.GetCdsPreviousDocumentCategoryLookups(request.Query.QueryValue)
            };
        }

        /// <summary>
        /// For delivery terms, a request whose Query object exists but holds an empty string is
        /// treated exactly like one with no Query at all.
        /// </summary>
        private GetCdsDeliveryTermLookupsResponse FindDeliveryTermLookups(GetCdsDeliveryTermLookupsRequest request)
        {
            Logger.Debug("Querying for CDS delivery terms");
            if (string.IsNullOrEmpty(request.Query?.QueryValue))
            {
                return new GetCdsDeliveryTermLookupsResponse
                {
                    DeliveryTerms = m_LookupsDataProvider.GetCdsDeliveryTermLookups()
                };
            }
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            return new GetCdsDeliveryTermLookupsResponse
            {
                DeliveryTerms = m_LookupsDataProvider.GetCdsDeliveryTermLookups(request.Query.QueryValue)
            };
        }

        /// <summary>
        /// Guarantee types use the singular-named Lookup request and response types, but the
        /// branching is the same as in the other handlers.
        /// </summary>
        private GetCdsGuaranteeTypeLookupResponse FindGuaranteeTypeLookups(GetCdsGuaranteeTypeLookupRequest request)
        {
            Logger.Debug("Querying for CDS guarentee type");
            if (string.IsNullOrEmpty(request.Query?.QueryValue))
            {
                return new GetCdsGuaranteeTypeLookupResponse
                {
                    GuaranteeTypes = m_LookupsDataProvider.GetCdsGuaranteeTypeLookups()
                };
            }
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            return new GetCdsGuaranteeTypeLookupResponse
            {
                GuaranteeTypes = m_LookupsDataProvider.GetCdsGuaranteeTypeLookups(request.Query.QueryValue)
            };
        }
        /// <summary>
        /// Document statuses are fetched through GetCdsDocumentStatusLookups, a different provider
        /// method from the one behind FindDeclarationStatusLookups. Each call builds a new response
        /// object.
        /// </summary>
        private GetCdsDocumentStatusLookupsResponse FindDocumentStatusLookups(GetCdsDocumentStatusLookupsRequest request)
        {
            Logger.Debug("Querying for CDS Document Statuses");
            if (string.IsNullOrEmpty(request.Query?.QueryValue))
            {
                return new GetCdsDocumentStatusLookupsResponse
                {
                    CdsDocumentStatusLookups = m_LookupsDataProvider.GetCdsDocumentStatusLookups()
                };
            }

            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));

            return new GetCdsDocumentStatusLookupsResponse
            {
                CdsDocumentStatusLookups = m_LookupsDataProvider.GetCdsDocumentStatusLookups(request.Query.QueryValue)
            };
        }
    }
}
