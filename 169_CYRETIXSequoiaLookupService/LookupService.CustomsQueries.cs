/*
 * Each private method answers one kind of customs lookup request by calling the matching method on
 * m_LookupsDataProvider and wrapping the result in a new response object with one list property
 * set. If the request has no Query, or its QueryValue is null or empty, the parameterless provider
 * call is used to fetch the whole list. Otherwise the query value is logged as a where clause and
 * passed to the provider overload that takes a string. The methods share only the logger and the
 * provider field, keep no state of their own, and may be called in any order.
 */
#region References

using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Service.Contracts.LookupService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.LookupService.ServiceContracts;

#endregion References

namespace CYRETIX.Sequoia.LookupService
{
    public partial class LookupService : ILookupService
    {
        #region ILookupService Members

        /// <summary>
        /// Returns either every SdcCode or those matching the query value. The request itself must
        /// not be null, because only its Query and QueryValue are checked before they are read.
        /// </summary>
        private GetSdcCodeLookupsResponse QuerySdcCodeLookups(GetSdcCodeLookupsRequest request)
        {
            Logger.Debug("Querying for SdcCodes");
            // A null Query and an empty QueryValue take the same unfiltered path. A QueryValue of
            // a single space is not empty to string.IsNullOrEmpty, so it goes to the filtered call
            // instead.
            if (request.Query == null || string.IsNullOrEmpty(request.Query.QueryValue))
            {
                // The provider's result is assigned directly to the response, so what the provider
                // returns is what the caller receives.
                return new GetSdcCodeLookupsResponse
                    {
                        SdcCodes = m_LookupsDataProvider.GetSdcCodeLookups()
                    };
            }
            // Reaching this line means QueryValue has at least one character. It is logged, then
            // handed to the provider's string overload exactly as received.
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            return new GetSdcCodeLookupsResponse
                {
                    SdcCodes = m_LookupsDataProvider.GetSdcCodeLookups(request.Query.QueryValue)
                };
        }

        /// <summary>
        /// Uses the same two-path rule as the SdcCode query, here for air carriers. Keeping the
        /// emptiness check identical across these methods makes every lookup treat a missing query
        /// the same way.
        /// </summary>
        private GetAirCarrierLookupsResponse QueryAirCarrierLookups(GetAirCarrierLookupsRequest request)
        {
            Logger.Debug("Querying for AirCarriers");
            // A null Query is tested first, so the short-circuit || never reads QueryValue from a
            // null Query.
            if (request.Query == null || string.IsNullOrEmpty(request.Query.QueryValue))
            {
                return new GetAirCarrierLookupsResponse
                    {
                        AirCarriers = m_LookupsDataProvider.GetAirCarrierLookups()
                    };
            }
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            return new GetAirCarrierLookupsResponse
                {
                    AirCarriers = m_LookupsDataProvider.GetAirCarrierLookups(request.Query.QueryValue)
                };
        }

        /// <summary>
        /// Returns all agents, or the agents returned by the provider for a non-empty query value.
        /// </summary>
        private GetAgentLookupsResponse QueryAgentLookups(GetAgentLookupsRequest request)
        {
            Logger.Debug("Querying for Agents");
            if (request.Query == null || string.IsNullOrEmpty(request.Query.QueryValue))
            {
                return new GetAgentLookupsResponse
                    {
                        Agents = m_LookupsDataProvider.GetAgentLookups()
                    };
            }
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            return new GetAgentLookupsResponse
                {
                    Agents = m_LookupsDataProvider.GetAgentLookups(request.Query.QueryValue)
                };
        }

        /// <summary>
        /// Returns all sheds, or those returned by the provider for a non-empty query value.
        /// </summary>
        private GetShedLookupsResponse QueryShedLookups(GetShedLookupsRequest request)
        {
            Logger.Debug("Querying for Sheds");
            if (request.Query == null || string.IsNullOrEmpty(request.Query.QueryValue))
            {
                return new GetShedLookupsResponse
                    {
                        Sheds = m_LookupsDataProvider.GetShedLookups()
                    };
            }
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            return new GetShedLookupsResponse
                {
                    Sheds = m_LookupsDataProvider.GetShedLookups(request.Query.QueryValue)
                };
        }

        /// <summary>
        /// The list is carried in the response property named CustomsStatus. Apart from that
        /// property name, the branching matches the other lookups.
        /// </summary>
        private GetCustomsStatusLookupsResponse QueryCustomsStatusLookups(GetCustomsStatusLookupsRequest request)
        {
            Logger.Debug("Querying for CustomsStatus");
            if (request.Query == null || string.IsNullOrEmpty(request.Query.QueryValue))
            {
                return new GetCustomsStatusLookupsResponse
                    {
                        CustomsStatus = m_LookupsDataProvider.GetCustomsStatusLookups()
                    };
            }
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            return new GetCustomsStatusLookupsResponse
                {
                    CustomsStatus = m_LookupsDataProvider.GetCustomsStatusLookups(request.Query.QueryValue)
                };
        }

        /// <summary>
        /// Returns declaration types, either the full list or the list the provider returns for the
        /// given query value.
        /// </summary>
        private GetDeclarationTypeLookupsResponse QueryDeclarationTypeLookups(GetDeclarationTypeLookupsRequest request)
        {
            Logger.Debug("Querying for DeclarationTypes");
            if (request.Query == null || string.IsNullOrEmpty(request.Query.QueryValue))
            {
                return new GetDeclarationTypeLookupsResponse
                    {
                        DeclarationTypes = m_LookupsDataProvider.GetDeclarationTypeLookups()
                    };
            }
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            return new GetDeclarationTypeLookupsResponse
                {
                    DeclarationTypes = m_LookupsDataProvider.GetDeclarationTypeLookups(request.Query.QueryValue)
                };
        }

        /// <summary>
        /// Returns entry routes, either the full list or the list the provider returns for the
        /// given query value.
        /// </summary>
        private GetEntryRouteLookupsResponse QueryEntryRouteLookups(GetEntryRouteLookupsRequest request)
        {
            Logger.Debug("Querying for EntryRoutes");
            if (request.Query == null || string.IsNullOrEmpty(request.Query.QueryValue))
            {
                return new GetEntryRouteLookupsResponse
                    {
                        EntryRoutes = m_LookupsDataProvider.GetEntryRouteLookups()
                    };
            }
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            return new GetEntryRouteLookupsResponse
                {
                    EntryRoutes = m_LookupsDataProvider.GetEntryRouteLookups(request.Query.QueryValue)
                };
        }

        /// <summary>
        /// Returns transport modes, either the full list or the list the provider returns for the
        /// given query value.
        /// </summary>
        private GetTransportModeLookupsResponse QueryTransportModeLookups(GetTransportModeLookupsRequest request)
        {
            Logger.Debug("Querying for TransportModes");
            if (request.Query == null || string.IsNullOrEmpty(request.Query.QueryValue))
            {
                return new GetTransportModeLookupsResponse
                    {
                        TransportModes = m_LookupsDataProvider.GetTransportModeLookups()
                    };
            }
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            return new GetTransportModeLookupsResponse
                {
                    TransportModes = m_LookupsDataProvider.GetTransportModeLookups(request.Query.QueryValue)
                };
        }

        /// <summary>
        /// Returns representations, either the full list or the list the provider returns for the
        /// given query value.
        /// </summary>
        private GetRepresentationLookupsResponse QueryRepresentationLookups(GetRepresentationLookupsRequest request)
        {
            Logger.Debug("Querying for Representations");
            if (request.Query == null || string.IsNullOrEmpty(request.Query.QueryValue))
            {
                return new GetRepresentationLookupsResponse
                    {
                        Representations = m_LookupsDataProvider.GetRepresentationLookups()
                    };
            }
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            return new GetRepresentationLookupsResponse
                {
                    Representations = m_LookupsDataProvider.GetRepresentationLookups(request.Query.QueryValue)
                };
        }

        /// <summary>
        /// Returns EU customs offices, either the full list or the list the provider returns for
        /// the given query value.
        /// </summary>
        private GetEuCustomsOfficeLookupsResponse QueryEuCustomsOfficeLookups(GetEuCustomsOfficeLookupsRequest request)
        {
            Logger.Debug("Querying for EuCustomsOffices");
            // As in each method here, a request whose Query is present but whose QueryValue is
            // empty returns the same full list as one with no Query at all.
            if (request.Query == null || string.IsNullOrEmpty(request.Query.QueryValue))
            {
                return new GetEuCustomsOfficeLookupsResponse
                    {
                        EuCustomsOffices = m_LookupsDataProvider.GetEuCustomsOfficeLookups()
                    };
            }
            // The query value is logged before the provider call, so the value appears in the log
            // even if that call throws.
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            return new GetEuCustomsOfficeLookupsResponse
                {
                    EuCustomsOffices = m_LookupsDataProvider.GetEuCustomsOfficeLookups(request.Query.QueryValue)
                };
        }

        #endregion ILookupService Members
    }
}
