/*
 * Answers ten lookup requests for status and reference lists by passing each one to
 * m_LookupsDataProvider and wrapping the returned list in the matching response type. Every method
 * takes the same two-way path. When the request carries no query value, it asks the provider for
 * the whole list through the parameterless overload. Otherwise it logs the value and hands it
 * unchanged to the overload that takes a string. The methods share only the logger and the
 * provider field, and their order of calls does not matter.
 */
namespace CYRETIX.Sequoia.LookupService
{
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Service.Contracts.LookupService.DataContracts;
    using CYRETIX.Sequoia.Service.Contracts.LookupService.ServiceContracts;

    public partial class LookupService : ILookupService
    {
        /// <summary>
        /// Returns the purchase invoice status list, either whole or narrowed by the request's
        /// query value; how the value narrows the list is decided by the provider, not here.
        /// </summary>
        private GetPurchaseInvoiceStatusLookupsResponse QueryPurchaseInvoiceStatus(
            GetPurchaseInvoiceStatusLookupsRequest request)
        {
            Logger.Debug("Querying for PurchaseInvoice Status");

            // The null-conditional sends a missing Query to the unfiltered branch, and
            // IsNullOrEmpty does the same for a null or "" value. The request itself is
            // dereferenced directly, so a null request throws NullReferenceException on this line.
            if (string.IsNullOrEmpty(request.Query?.QueryValue))
            {
                return new GetPurchaseInvoiceStatusLookupsResponse()
                            {
                                PurchaseInvoiceStatusList = m_LookupsDataProvider.GetPurchaseInvoiceStatusLookups(), 
                            };
            }

            // Only reached with a non-null Query and a non-empty value, which is why the message
            // can read request.Query.QueryValue without the ?. guard used in the check above.
            Logger.Debug(x => x.Message( "Where clause for query is [{0}]", request.Query.QueryValue));

            // The value is passed exactly as received, with no trimming or checking, so a value of
            // " " is not empty and reaches the provider as a filter.
            return new GetPurchaseInvoiceStatusLookupsResponse()
                        {
                            PurchaseInvoiceStatusList = m_LookupsDataProvider.GetPurchaseInvoiceStatusLookups(request.Query.QueryValue), 
                        };
        }

        /// <summary>
        /// Same two-branch pattern for actual cost statuses: no query value gives the full list,
        /// and any non-empty value goes to the filtering overload.
        /// </summary>
        private GetActualCostStatusLookupsResponse QueryActualCostStatus(
            GetActualCostStatusLookupsRequest request)
        {
            Logger.Debug("Querying for ActualCost Status");

            // For example, Query = { QueryValue = "" } and Query = null both return
            // GetActualCostStatusLookups(), while QueryValue = "X" returns
            // GetActualCostStatusLookups("X").
            if (string.IsNullOrEmpty(request.Query?.QueryValue))
            {
                return new GetActualCostStatusLookupsResponse()
                {
                    ActualCostStatusList = m_LookupsDataProvider.GetActualCostStatusLookups(),
                };
            }

            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));

            return new GetActualCostStatusLookupsResponse()
            {
                ActualCostStatusList = m_LookupsDataProvider.GetActualCostStatusLookups(request.Query.QueryValue),
            };
        }

        /// <summary>
        /// Builds the transfer batch status response the same way; only the provider method and the
        /// response property differ from the methods above.
        /// </summary>
        private GetTransferBatchStatusLookupsResponse QueryTransferBatchStatus(
            GetTransferBatchStatusLookupsRequest request)
        {
            Logger.Debug("Querying for TransferBatch Status");

            // The early return must stay ahead of the second log call, because that call
            // dereferences request.Query without a null check.
            if (string.IsNullOrEmpty(request.Query?.QueryValue))
            {
                return new GetTransferBatchStatusLookupsResponse()
                {
                    TransferBatchStatusList = m_LookupsDataProvider.GetTransferBatchStatusLookups(),
                };
            }

            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));

            return new GetTransferBatchStatusLookupsResponse()
            {
                TransferBatchStatusList = m_LookupsDataProvider.GetTransferBatchStatusLookups(request.Query.QueryValue),
            };
        }

        /// <summary>
        /// Returns accounting system lookups, whole or filtered, in the same way as the status
        /// queries.
        /// </summary>
        private GetAccountingSystemLookupsResponse QueryAccountingSystem(
            GetAccountingSystemLookupsRequest request)
        {
            Logger.Debug("Querying for AccountingSystem");

            if (string.IsNullOrEmpty(request.Query?.QueryValue))
            {
                return new GetAccountingSystemLookupsResponse()
                {
                    AccountingSystemList = m_LookupsDataProvider.GetAccountingSystemLookups(),
                };
            }

            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));

            return new GetAccountingSystemLookupsResponse()
            {
                AccountingSystemList = m_LookupsDataProvider.GetAccountingSystemLookups(request.Query.QueryValue),
            };
        }

        /// <summary>
        /// Movement guarantee statuses follow the same rule: an empty or absent query value means
        /// everything, and anything else is passed through as the filter.
        /// </summary>
        private GetMovementGuaranteeStatusLookupResponse QueryMovementGuaranteeStatus(
            GetMovementGuaranteeStatusLookupRequest request)
        {
            Logger.Debug("Querying for MovementGuaranteeStatus");

            if (string.IsNullOrEmpty(request.Query?.QueryValue))
            {
                return new GetMovementGuaranteeStatusLookupResponse()
                {
                    MovementGuaranteeStatusList = m_LookupsDataProvider.GetMovementGuaranteeStatusLookups()
                };
            }

            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));

            return new GetMovementGuaranteeStatusLookupResponse()
            {
                MovementGuaranteeStatusList = m_LookupsDataProvider.GetMovementGuaranteeStatusLookups(request.Query.QueryValue)
            };
        }

        /// <summary>
        /// Fills ExchangeRates rather than a …List property, but otherwise chooses between the full
        /// and the filtered provider call exactly as the other methods do.
        /// </summary>
        private GetJobCostingExchangeRateLookupResponse QueryJobCostingExchangeRate(
            GetJobCostingExchangeRateLookupRequest request)
        {
            Logger.Debug("Querying for JobCostingExchangeRate");

            if (string.IsNullOrEmpty(request.Query?.QueryValue))
            {
                return new GetJobCostingExchangeRateLookupResponse()
                {
                    ExchangeRates = m_LookupsDataProvider.GetJobCostingExchangeRateLookups()
                };
            }

            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));

            return new GetJobCostingExchangeRateLookupResponse()
            {
                ExchangeRates = m_LookupsDataProvider.GetJobCostingExchangeRateLookups(request.Query.QueryValue)
            };
        }

        /// <summary>
        /// Returns NCTS status lookups; each branch makes one provider call, and the result is
        /// wrapped without any further handling.
        /// </summary>
        private GetNctsStatusLookupResponse QueryNctsStatus(
            GetNctsStatusLookupRequest request)
        {
            Logger.Debug("Querying for Ncts Status");

            if (string.IsNullOrEmpty(request.Query?.QueryValue))
            {
                return new GetNctsStatusLookupResponse()
                {
                    NctsStatusList = m_LookupsDataProvider.GetNctsStatusLookups()
                };
            }

            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));

            return new GetNctsStatusLookupResponse()
            {
                NctsStatusList = m_LookupsDataProvider.GetNctsStatusLookups(request.Query.QueryValue)
            };
        }

        /// <summary>
        /// Vehicle registrations use the same empty-versus-filtered choice, keyed on the query
        /// value alone.
        /// </summary>
        private GetVehicleRegistrationLookupResponse QueryVehicleRegistration(GetVehicleRegistrationLookupRequest request)
        {
            Logger.Debug("Querying for Vehicle Registration");

            if (string.IsNullOrEmpty(request.Query?.QueryValue))
            {
                return new GetVehicleRegistrationLookupResponse()
                        {
                            VehicleRegistrationList = m_LookupsDataProvider.GetVehicleRegistrationLookups()
                        };
            }

            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));

            return new GetVehicleRegistrationLookupResponse()
                    {
                        VehicleRegistrationList = m_LookupsDataProvider.GetVehicleRegistrationLookups(request.Query.QueryValue)
                    };
        }

        /// <summary>
        /// CDS internal declaration types are fetched the same way; whatever the provider returns
        /// is placed unchanged in CdsInternalDeclarationTypeLookups.
        /// </summary>
        private GetCdsInternalDeclarationTypeLookupsResponse QueryCdsInternalDeclarationType(GetCdsInternalDeclarationTypeLookupsRequest request)
        {
            Logger.Debug("Querying for CDS Internal Declaration Type");

            if (string.IsNullOrEmpty(request.Query?.QueryValue))
            {
                return new GetCdsInternalDeclarationTypeLookupsResponse()
                {
                    CdsInternalDeclarationTypeLookups = m_LookupsDataProvider.GetCdsInternalDeclarationTypeLookups()
                };
            }

            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));

            return new GetCdsInternalDeclarationTypeLookupsResponse()
            {
                CdsInternalDeclarationTypeLookups = m_LookupsDataProvider.GetCdsInternalDeclarationTypeLookups(request.Query.QueryValue)
            };
        }

        /// <summary>
        /// The last lookup, CDS declaration types, keeps the pattern: a full list for a missing or
        /// empty query value, otherwise the list the provider returns for that value.
        /// </summary>
        private GetCdsDeclarationTypeLookupsResponse QueryCdsDeclarationType(GetCdsDeclarationTypeLookupsRequest request)
        {
            Logger.Debug("Querying for CDS Declaration Type");

            if (string.IsNullOrEmpty(request.Query?.QueryValue))
            {
                return new GetCdsDeclarationTypeLookupsResponse()
                {
                    CdsDeclarationTypeLookups = m_LookupsDataProvider.GetCdsDeclarationTypeLookups()
                };
            }

            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));

            return new GetCdsDeclarationTypeLookupsResponse()
            {
                CdsDeclarationTypeLookups = m_LookupsDataProvider.GetCdsDeclarationTypeLookups(request.Query.QueryValue)
            };
        }
    }
}
