/*
 * Answers ten kinds of lookup request, each through a private method that follows one pattern: it
 * writes a debug line, then checks whether the request carries a non-empty query value. Without
 * one, it calls the parameterless method on m_LookupsDataProvider and wraps the records in a new
 * response. With one, it logs the value and passes it unchanged to the provider overload that
 * takes a string. The methods use only the provider and logger fields, keep no state between calls
 * and need no call order.
 */
namespace CYRETIX.Sequoia.LookupService
{
    using CYRETIX.Common.PostSharp.DebugAttributes;
    using CYRETIX.Sequoia.Service.Contracts.LookupService.DataContracts;
    using CYRETIX.Sequoia.Service.Contracts.LookupService.ServiceContracts;

    public partial class LookupService : ILookupService
    {
        /// <summary>
        ///     Gets the QUASALIX supervising office lookups.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [CyretixConciseDebugAspect]
        private GetQuasalixSupervisingOfficeLookupsResponse QueryQuasalixSupervisingOffices(GetQuasalixSupervisingOfficeLookupsRequest request)
        {
            Logger.Debug("Querying for quasalix supervising office");

            // A missing Query object and a null or empty QueryValue both fall back to the
            // unfiltered call. So Query = null, QueryValue = null and QueryValue = "" all return
            // whatever the parameterless provider method gives. The short-circuit || keeps
            // QueryValue from being read when Query is null. The request itself is not checked, so
            // a null request fails here with a NullReferenceException.
            if (request.Query == null || string.IsNullOrEmpty(request.Query.QueryValue))
            {
                // A new response is built on every call with only the record property set. The
                // provider result is assigned as returned, with no filtering or copying in this
                // method.
                return new GetQuasalixSupervisingOfficeLookupsResponse
                {
                    QuasalixSupervisingOfficeRecords = m_LookupsDataProvider.GetQuasalixSupervisingOfficeLookups()
                };
            }

            // The message goes in as a lambda, so the format string is applied only if the logger
            // invokes the callback. The brackets around the value make leading or trailing spaces
            // visible in the log.
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));

            // The value is not trimmed, so a QueryValue of " " is not empty, takes this branch and
            // goes to the string overload rather than the unfiltered one.
            return new GetQuasalixSupervisingOfficeLookupsResponse
            {
                QuasalixSupervisingOfficeRecords = m_LookupsDataProvider.GetQuasalixSupervisingOfficeLookups(request.Query.QueryValue)
            };
        }

        /// <summary>
        ///     Gets the sub-division lookups.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [CyretixConciseDebugAspect]
        private GetSubDivisionLookupsResponse QuerySubDivisions(GetSubDivisionLookupsRequest request)
        {
            Logger.Debug("Querying for subdivision");

            // This is the same null-or-empty test as the other queries. Swapping the two operands
            // would read QueryValue through a null Query.
            if (request.Query == null || string.IsNullOrEmpty(request.Query.QueryValue))
            {
                return new GetSubDivisionLookupsResponse
                {
                    SubDivisionRecords = m_LookupsDataProvider.GetSubDivisionLookups()
                };
            }

            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));

            // The same string reaches the provider that was just logged; any matching rules belong
            // to the provider's GetSubDivisionLookups(string) overload.
            return new GetSubDivisionLookupsResponse
            {
                SubDivisionRecords = m_LookupsDataProvider.GetSubDivisionLookups(request.Query.QueryValue)
            };
        }

        /// <summary>
        ///     Gets the FEC instruction lookups.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [CyretixConciseDebugAspect]
        private GetFecInstructionLookupsResponse QueryFecInstructions(GetFecInstructionLookupsRequest request)
        {
            Logger.Debug("Querying for fec instruction");

            // An empty request returns the unfiltered FEC instruction list instead of an empty
            // response.
            if (request.Query == null || string.IsNullOrEmpty(request.Query.QueryValue))
            {
                return new GetFecInstructionLookupsResponse
                {
                    FecInstructionRecords = m_LookupsDataProvider.GetFecInstructionLookups()
                };
            }

            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));

            // Only this branch depends on the caller's text; the provider decides what a match
            // means.
            return new GetFecInstructionLookupsResponse
            {
                FecInstructionRecords = m_LookupsDataProvider.GetFecInstructionLookups(request.Query.QueryValue)
            };
        }

        /// <summary>
        ///     Gets the ocean carrier lookups
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [CyretixConciseDebugAspect]
        private GetOceanCarrierLookupsResponse QueryOceanCarriers(GetOceanCarrierLookupsRequest request)
        {
            Logger.Debug("Querying for Ocean Carrier(s)");

            // Ocean carriers follow the same fallback. For example, Query = { QueryValue = "" }
            // ends at the parameterless GetOceanCarrierLookups call.
            if (request.Query == null || string.IsNullOrEmpty(request.Query.QueryValue))
            {
                return new GetOceanCarrierLookupsResponse
                {
                    OceanCarriers = m_LookupsDataProvider.GetOceanCarrierLookups()
                };
            }

            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));

            // The response property here is OceanCarriers rather than a name ending in Records or
            // Lookups, so callers read a differently named field for this lookup.
            return new GetOceanCarrierLookupsResponse
            {
                OceanCarriers = m_LookupsDataProvider.GetOceanCarrierLookups(request.Query.QueryValue)
            };
        }
        /// <summary>
        ///     Gets the consolidation state lookups
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [CyretixConciseDebugAspect]
        private GetConsolidationStateLookupsResponse QueryConsolidationStates(GetConsolidationStateLookupsRequest request)
        {
            Logger.Debug("Querying for Consolidation State(s)");

            // Consolidation states use the identical guard, so an absent query means "all states"
            // to the caller.
            if (request.Query == null || string.IsNullOrEmpty(request.Query.QueryValue))
            {
                return new GetConsolidationStateLookupsResponse
                {
                    ConsolidationStateLookups = m_LookupsDataProvider.GetConsolidationStateLookups()
                };
            }

            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));

            // A value such as "ABC" is forwarded verbatim to GetConsolidationStateLookups("ABC").
            return new GetConsolidationStateLookupsResponse
            {
                ConsolidationStateLookups = m_LookupsDataProvider.GetConsolidationStateLookups(request.Query.QueryValue)
            };
        }

        /// <summary>
        ///     Gets the consolidation type lookups
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [CyretixConciseDebugAspect]
        private GetConsolidationTypeLookupsResponse QueryConsolidationTypes(GetConsolidationTypeLookupsRequest request)
        {
            Logger.Debug("Querying for Consolidation Type(s)");

            // The guard must run before the "Where clause" log below, which dereferences
            // request.Query without a null check of its own.
            if (request.Query == null || string.IsNullOrEmpty(request.Query.QueryValue))
            {
                return new GetConsolidationTypeLookupsResponse
                {
                    ConsolidationTypeLookups = m_LookupsDataProvider.GetConsolidationTypeLookups()
                };
            }

            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));

            // The filtered and unfiltered calls fill the same ConsolidationTypeLookups property,
            // so callers cannot tell from the response which branch ran.
            return new GetConsolidationTypeLookupsResponse
            {
                ConsolidationTypeLookups = m_LookupsDataProvider.GetConsolidationTypeLookups(request.Query.QueryValue)
            };
        }

        /// <summary>
        ///     Gets the consolidation category lookups
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [CyretixConciseDebugAspect]
        private GetConsolidationCategoryLookupsResponse QueryConsolidationCategories(GetConsolidationCategoryLookupsRequest request)
        {
            Logger.Debug("Querying for Consolidation Category(ies)");

            // Consolidation categories keep the same two-branch shape. Changing the emptiness rule
            // here without changing the other methods would make this lookup behave differently
            // from its siblings.
            if (request.Query == null || string.IsNullOrEmpty(request.Query.QueryValue))
            {
                return new GetConsolidationCategoryLookupsResponse
                {
                    ConsolidationCategoryLookups = m_LookupsDataProvider.GetConsolidationCategoryLookups()
                };
            }

            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));

            // The provider's string overload receives the untrimmed, unaltered query value.
            return new GetConsolidationCategoryLookupsResponse
            {
                ConsolidationCategoryLookups = m_LookupsDataProvider.GetConsolidationCategoryLookups(request.Query.QueryValue)
            };
        }

        /// <summary>
        ///     Gets the stock removal state lookups.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [CyretixConciseDebugAspect]
        private GetStockRemovalStateLookupsResponse QueryStockRemovalStates(GetStockRemovalStateLookupsRequest request)
        {
            Logger.Debug("Querying for removal state");

            // Stock removal states fall back to the full list on a missing or empty query, as
            // every method in this class does.
            if (request.Query == null || string.IsNullOrEmpty(request.Query.QueryValue))
            {
                return new GetStockRemovalStateLookupsResponse
                {
                    StockRemovalStates = m_LookupsDataProvider.GetStockRemovalStateLookups()
                };
            }

            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));

            // The result goes into StockRemovalStates exactly as the provider returns it.
            return new GetStockRemovalStateLookupsResponse
            {
                StockRemovalStates = m_LookupsDataProvider.GetStockRemovalStateLookups(request.Query.QueryValue)
            };
        }

        /// <summary>
        ///     Gets the Cpc Measure Groups lookups.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [CyretixConciseDebugAspect]
        private GetCpcMeasureGroupLookupsResponse QueryCpcMeasureGroups(GetCpcMeasureGroupLookupsRequest request)
        {
            Logger.Debug("Querying for CPC measure groups");

            // A null Query and an empty QueryValue both end at the parameterless
            // GetCpcMeasureGroupLookups call.
            if (request.Query == null || string.IsNullOrEmpty(request.Query.QueryValue))
            {
                return new GetCpcMeasureGroupLookupsResponse
                {
                    CpcMeasureGroups = m_LookupsDataProvider.GetCpcMeasureGroupLookups()
                };
            }

            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));

            // This branch runs only when QueryValue has at least one character.
            return new GetCpcMeasureGroupLookupsResponse
            {
                CpcMeasureGroups = m_LookupsDataProvider.GetCpcMeasureGroupLookups(request.Query.QueryValue)
            };
        }

        /// <summary>
        ///     Gets the Cpc Measure Type lookups.
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [CyretixConciseDebugAspect]
        private GetCpcMeasureTypeLookupsResponse QueryCpcMeasureTypes(GetCpcMeasureTypeLookupsRequest request)
        {
            Logger.Debug("Querying for CPC measure types");

            // The CPC measure type lookup repeats the guard. Adding another lookup kind means
            // copying this test, the two provider calls and the response property together.
            if (request.Query == null || string.IsNullOrEmpty(request.Query.QueryValue))
            {
                return new GetCpcMeasureTypeLookupsResponse
                {
                    CpcMeasureTypes = m_LookupsDataProvider.GetCpcMeasureTypeLookups()
                };
            }

            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));

            // The filtered list is returned inside a new response object, in the same way as the
            // unfiltered branch above.
            return new GetCpcMeasureTypeLookupsResponse
            {
                CpcMeasureTypes = m_LookupsDataProvider.GetCpcMeasureTypeLookups(request.Query.QueryValue)
            };
        }
    }
}
