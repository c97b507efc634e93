/*
 * Answers lookup requests from two data providers and wraps each result in its response contract.
 * Most helpers follow one rule: if the request carries no query value, the provider's
 * parameterless method returns the full set; otherwise the query value goes unchanged to the
 * provider overload that takes a where clause. The two methods ending in 2 and the CTC
 * notification-type helper read from m_HeliosLookupsDataProvider instead and ignore the request.
 * Only the CTC notification-type helper drops entries by ValidFrom. The public operations
 * elsewhere in this partial class call these private helpers.
 */
using System;
using System.Linq;
using System.Security.Principal;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Contracts.LookupService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.LookupService.DataContracts;


namespace CYRETIX.Sequoia.LookupService
{
    
    public partial class LookupService : ILookupService
    {
        /// <summary>
        /// Looks up the GetCdsSupervisingAndPresentationOfficeLookup  
        /// <see cref="ILookupService.GetCdsSupervisingAndPresentationOfficeLookup"/>
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>
        /// <see cref="GetCdsSupervisingAndPresentationOfficeLookupResponse"/>
        /// </returns> 
        private GetCdsSupervisingAndPresentationOfficeLookupResponse GetCdsSupervisingAndPresentationOfficeLookup2(GetCdsSupervisingAndPresentationOfficeLookupRequest request)
        {           
            // The request is never read, so every caller gets the same complete set from the
            // Helios provider. No query value or date filter applies.
            Logger.Debug("Invoking helios dataprovider GetCdsSupervisingAndPresentationOfficeLookup");
                var response = new GetCdsSupervisingAndPresentationOfficeLookupResponse()
                {
                    SupervisingAndPresentationOffice = m_HeliosLookupsDataProvider.GetCdsSupervisingAndPresentationOfficeLookups()
                };

                return response;
        }

        /// <summary>
        /// Looks up the GetCdsDeclarationValidationRules  
        /// <see cref="ILookupService.GetCdsDeclarationValidationRules"/>
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>
        /// <see cref="GetCdsDeclarationValidationRulesResponse"/>
        /// </returns> 
        private GetCdsDeclarationValidationRulesResponse GetCdsDeclarationValidationRules2(GetCdsDeclarationValidationRulesRequest request)
        {
            // As in the method above, the request is ignored. The rules are passed through without
            // any ValidFrom filtering.
            Logger.Debug("Invoking helios dataprovider GetCdsDeclarationValidationRules  ");
                var response = new GetCdsDeclarationValidationRulesResponse()
                {
                    CdsDeclarationValidationRules = m_HeliosLookupsDataProvider.GetCdsDeclarationValidationRules() 
                };
                return response;    
        }
        
    

        /// <summary>
        /// Chooses between two provider calls based on the request's query value. A null Query or
        /// an empty QueryValue returns every valuation method. A value such as "Code = 'X'" is
        /// logged and then handed to the overload as the where clause.
        /// </summary>
        private GetCdsValuationMethodLookupsResponse GetCdsValuationMethodLookupsQuery(GetCdsValuationMethodLookupsRequest request)
        {
            // promotion of a Cds valuation methodology is based on the Where filter
            Logger.Debug("Querying for Cds Valiation method lookups");
            // The null-conditional operator turns a missing Query into null, which IsNullOrEmpty
            // treats like an empty string. A value of only spaces is not empty, so it takes the
            // filtered branch. A null request throws NullReferenceException here.
            if (string.IsNullOrEmpty(request.Query?.QueryValue))
            {
                var response = new GetCdsValuationMethodLookupsResponse()
                    {
                        CdsValuationMethodLookups =
                            m_LookupsDataProvider.GetCdsValuationMethodLookups()
                    };

                return response;
            }

            // This runs only on the filtered branch, so the log records exactly which where clause
            // was sent to the provider.
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            return new GetCdsValuationMethodLookupsResponse()
                {
                    CdsValuationMethodLookups =
                        m_LookupsDataProvider.GetCdsValuationMethodLookups(request.Query.QueryValue)
                };
        }


        /// <summary>
        /// Same two-branch rule as the valuation-method helper, applied to nature-of-transaction
        /// lookups. An empty or missing query value returns the full list.
        /// </summary>
        private GetCdsNatureOfTransactionLookupsResponse GetCdsNatureOfTransactionLookupsQuery(GetCdsNatureOfTransactionLookupsRequest request)
        {
            // promotion of a Cds nature of transaction lookup is based on the Where filter
            Logger.Debug("Querying for CDS nature of transaction lookups");
            // A missing Query and an empty QueryValue both lead to the unfiltered provider call.
            if (string.IsNullOrEmpty(request.Query?.QueryValue))
            {
                var response = new GetCdsNatureOfTransactionLookupsResponse()
                {
                    CdsNatureOfTransactionLookups =
                        m_LookupsDataProvider.GetCdsNatureOfTransactionLookups()
                };

                return response;
            }

            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            // QueryValue is forwarded unchanged. Any syntax or meaning it has is interpreted only
            // by the data provider.
            return new GetCdsNatureOfTransactionLookupsResponse()
            {
                CdsNatureOfTransactionLookups =
                    m_LookupsDataProvider.GetCdsNatureOfTransactionLookups(request.Query.QueryValue)
            };
        }

        /// <summary>
        /// Looks up the several core model lookup details.
        /// <see cref="ILookupService.GetCdsRepresentationLookup"/>
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>
        /// <see cref="GetCdsRepresentationLookupResponse"/>
        /// </returns>
        private GetCdsRepresentationLookupResponse GetCdsRepresentationLookupQuery(GetCdsRepresentationLookupRequest request)
        {            
            // Same rule as the helpers above: no query value returns every representation lookup,
            // and a value is forwarded as the where clause.
            Logger.Debug("Querying for CDS representation lookups");

            // promotion of a Cds Representation lookups is based on the Where filter
            if (string.IsNullOrEmpty(request.Query?.QueryValue))
            {
                // The representation lookups are stored in the response property named
                // CdsDeclarationStatusLookups. Clients of this operation must read that property,
                // not a representation-named one.
                var response = new GetCdsRepresentationLookupResponse()
                {
                    CdsDeclarationStatusLookups = m_LookupsDataProvider.GetCdsRepresentationLookups()
                };

                return response;
            }
            Logger.Debug(x=>x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
                return new GetCdsRepresentationLookupResponse()
                {
                    CdsDeclarationStatusLookups = m_LookupsDataProvider.GetCdsRepresentationLookups(request.Query.QueryValue)
                };
        }



        /// <summary>
        /// Returns distributed client settings, either all of them or only those matching the
        /// request's where clause. The choice depends on whether QueryValue is null or empty.
        /// </summary>
        private GetDistributedClientSettingLookupResponse GetDistributedClientSettingLookupQuery(
            GetDistributedClientSettingLookupRequest request)
        {
            Logger.Debug("Querying for Distributed Client Setting lookups");

            // promotion of a Distributed Client Setting lookups is based on the Where filter
            if (string.IsNullOrEmpty(request.Query?.QueryValue))
            {
                // An empty query value means no filter, so every setting the provider holds is
                // returned.
                var response = new GetDistributedClientSettingLookupResponse()
                {
                    DistributedClientSettings = m_LookupsDataProvider.GetDistributedClientSettingLookups()
                };

                return response;
            }
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            return new GetDistributedClientSettingLookupResponse()
            {
                DistributedClientSettings = m_LookupsDataProvider.GetDistributedClientSettingLookups(request.Query.QueryValue)
            };
        }
        
        /// <summary>
        /// NCTS arrival statuses follow the same rule: an empty or missing query value returns all,
        /// and anything else is passed to the provider as the where clause.
        /// </summary>
        private GetNctsArrivalStatusLookupResponse GetNctsArrivalStatusLookupQuery(GetNctsArrivalStatusLookupRequest request)
        {
            Logger.Debug("Querying for Ncts Status");
            if (string.IsNullOrEmpty(request.Query?.QueryValue))
            {
                var response = new GetNctsArrivalStatusLookupResponse()
                {
                    NctsArrivalStatusList = m_LookupsDataProvider.GetNctsArrivalStatusLookups()
                };

                return response;
            }
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            return new GetNctsArrivalStatusLookupResponse()
            {
                NctsArrivalStatusList = m_LookupsDataProvider.GetNctsArrivalStatusLookups(request.Query.QueryValue)
            };
        }


        /// <summary>
        /// Declaration templates follow the same branch. For example, a null Query reaches the
        /// parameterless provider call, while QueryValue "Name = 'A'" reaches the overload.
        /// </summary>
        private GetCdsDeclarationTemplateLookupResponse GetCdsDeclarationTemplateLookupQuery(GetCdsDeclarationTemplateLookupRequest request)
        {
            Logger.Debug("Querying for CDS Declaration Template");          
            if (string.IsNullOrEmpty(request.Query?.QueryValue))
            {
                var response = new GetCdsDeclarationTemplateLookupResponse()
                {
                    CdsDeclarationTemplateLookupList = m_LookupsDataProvider.GetCdsDeclarationTemplateLookups()
                };

                return response;
            }
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            return new GetCdsDeclarationTemplateLookupResponse()
            {
                CdsDeclarationTemplateLookupList = m_LookupsDataProvider.GetCdsDeclarationTemplateLookups(request.Query.QueryValue)
            };
        }

        /// <summary>
        /// Item favourites follow the same filtered or unfiltered rule, and the result is placed in
        /// CdsDeclarationItemFavourites.
        /// </summary>
        private GetCdsDeclarationItemFavouriteLookupsResponse GetCdsDeclarationItemFavouriteLookupsQuery(GetCdsDeclarationItemFavouriteLookupsRequest request)
        {
            Logger.Debug("Querying for CDS Declaration item favourite");
            if (string.IsNullOrEmpty(request.Query?.QueryValue))
            {
                var response = new GetCdsDeclarationItemFavouriteLookupsResponse()
                {
                    CdsDeclarationItemFavourites = m_LookupsDataProvider.GetCdsDeclarationItemFavouriteLookups()
                };

                return response;
            }
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            return new GetCdsDeclarationItemFavouriteLookupsResponse()
            {
                CdsDeclarationItemFavourites = m_LookupsDataProvider.GetCdsDeclarationItemFavouriteLookups(request.Query.QueryValue)
            };
        }


    


        /// <summary>
        /// Returns CTC status lookups for the public GetCtcStatusLookups operation, with or without
        /// a where clause.
        /// </summary>
        private GetCtcStatusLookupsResponse GetCtcStatusLookupsQuery(GetCtcStatusLookupsRequest request)
        {
            Logger.Debug("Querying for GetCtcStatusLookups");
            // The explicit null test behaves the same as the null-conditional form used in the
            // other helpers. Query must be checked first, or reading QueryValue would throw.
            if (request.Query == null || string.IsNullOrEmpty(request.Query.QueryValue))
            {
                var response = new GetCtcStatusLookupsResponse()
                {
                    CtcStatusLookups = m_LookupsDataProvider.GetCtcStatusLookups()
                };

                return response;
            }
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            return new GetCtcStatusLookupsResponse()
            {
                CtcStatusLookups = m_LookupsDataProvider.GetCtcStatusLookups(request.Query.QueryValue)
            };
        }


        /// <summary>
        /// Looks up the GetCtcNotificationTypeLookups  
        /// <see cref="ILookupService.GetCtcNotificationTypeLookUps"/>
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>
        /// <see cref="GetCtcNotificationTypeLookupsResponse"/>
        /// </returns> 
        private GetCtcNotificationTypeLookupsResponse GetCtcNotificationTypeLookupsQuery(
            GetCtcNotificationTypeLookupsRequest request)
        {
            // The request is ignored. The Helios list keeps only entries whose ValidFrom is
            // strictly before the current local time. An entry valid from tomorrow, or from
            // exactly now, is left out. ToList evaluates the filter before the response is built.
            Logger.Debug(x => x.Message("Invoking helios dataprovider GetCtcNotificationTypeLookupsLookups"));
            var response = new GetCtcNotificationTypeLookupsResponse()
            {
                CtcNotificationTypeLookups = m_HeliosLookupsDataProvider.GetCtcNotificationTypeLookups().Where(x=>x.ValidFrom < DateTime.Now).ToList()
            };
            return response;
        }


        #region Cds Extensions - PRJ-0102 05/12/2014

        /// <summary>
        /// Data element names follow the same rule as the other query helpers: no query value
        /// returns all names, and a value is sent as the where clause.
        /// </summary>
        private GetCdsDeclarationDataElementNameLookupResponse GetCdsDeclarationDataElementNameLookupQuery(
            GetCdsDeclarationDataElementNameLookupRequest request)
        {

            Logger.Debug("Querying for DataElementNameLookups");

            // promotion of a ...GetCdsDeclarationDataElementNameLookupsLookups() is based on the Where filter
            if ((request.Query == null) || string.IsNullOrEmpty(request.Query.QueryValue))
            {
                // The null or empty check above routes here, so the provider's parameterless
                // method supplies the complete list.
                var response = new GetCdsDeclarationDataElementNameLookupResponse()
                {
                    CdsDeclarationDataElementNameLookups =
                        m_LookupsDataProvider.GetCdsDeclarationDataElementNameLookups()
                };

                return response;
            }

            // The where clause is logged before the filtered provider call, so the log shows what
            // was requested even if that call throws.
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            return new GetCdsDeclarationDataElementNameLookupResponse()
            {
                CdsDeclarationDataElementNameLookups =
                    m_LookupsDataProvider.GetCdsDeclarationDataElementNameLookups(request.Query.QueryValue)
            };
        }
        #endregion Cds Extensions
    }
}
