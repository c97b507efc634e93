/*
 * Answers lookup queries for a series of reference lists by asking m_LookupsDataProvider for each
 * list and wrapping the result in the matching response type. Each method writes a debug line and
 * then picks one of two provider overloads. With no Query or an empty QueryValue it fetches the
 * whole list; otherwise it passes QueryValue, logged as a where clause, to the filtering overload.
 * The methods share only the class's Logger and m_LookupsDataProvider and keep no state between
 * calls, so their order does not matter.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Service.Contracts.CommonDto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.DataContracts;

namespace CYRETIX.Sequoia.LookupService
{
    public partial class LookupService
    {
        /// <summary>
        /// Get all Measure Process Code Lookups
        /// </summary>
        /// <param name="request">GetMeasureProcessCodeLookups Request</param>
        /// <returns>GetMeasureProcessCodeLookups Response</returns>
        private GetMeasureProcessCodeLookupsResponse QueryMeasureProcessCodes(GetMeasureProcessCodeLookupsRequest request)
        {
            Logger.Debug("Querying for Measure Process Codes");
            // A missing Query and a Query whose QueryValue is null or empty are treated the same
            // and return every code. The request itself is dereferenced without a check, so a null
            // request throws NullReferenceException.
            if(null == request.Query || string.IsNullOrEmpty(request.Query.QueryValue))
            {
                return new GetMeasureProcessCodeLookupsResponse {MeasureProcessCode = m_LookupsDataProvider.GetMeasureProcessCodeLookups()};
            }
            // The lambda form defers building the message text until debug logging is enabled.
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            // QueryValue is passed on unchanged. A value made only of spaces is not empty, so it
            // takes this filtering path instead of returning the full list.
            return new GetMeasureProcessCodeLookupsResponse {MeasureProcessCode = m_LookupsDataProvider.GetMeasureProcessCodeLookups(request.Query.QueryValue)};
        }

        /// <summary>
        /// Get all CPC Measure Relief Allowed Lookups
        /// </summary>
        /// <param name="request">GetCpcMeasureReliefAllowedLookups Request</param>
        /// <returns>GetCpcMeasureReliefAllowedLookups Response</returns>
        private GetCpcMeasureReliefAllowedLookupsResponse QueryCpcMeasureReliefAllowedLookups(GetCpcMeasureReliefAllowedLookupsRequest request)
        {
            Logger.Debug("Querying for Cpc Measure Relief Allowed Lookups");
            // The choice is the same here: a null Query or an empty QueryValue returns every Cpc
            // measure relief allowed row.
            if (null == request.Query|| string.IsNullOrEmpty(request.Query.QueryValue))
            {
                return new GetCpcMeasureReliefAllowedLookupsResponse { CpcMeasureReliefAllowed = m_LookupsDataProvider.GetCpcMeasureReliefAllowedLookups() };
            }
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            // How the value is matched is decided by the provider, not here; in this method the
            // string appears only in the log as the where clause.
            return new GetCpcMeasureReliefAllowedLookupsResponse { CpcMeasureReliefAllowed = m_LookupsDataProvider.GetCpcMeasureReliefAllowedLookups(request.Query.QueryValue) };
        }

        /// <summary>
        /// Get all StockRecordEventType Lookups
        /// </summary>
        /// <param name="request">GetStockRecordEventTypeLookups Request</param>
        /// <returns>GetStockRecordEventTypeLookups Response</returns>
        private GetStockRecordEventTypeLookupsResponse QueryStockRecordEventTypes(GetStockRecordEventTypeLookupsRequest request)
        {
            Logger.Debug("Querying for Stock Record Event Type Lookups");
            // For example, a Query whose QueryValue is "" goes to the unfiltered overload, just as
            // a null Query does.
            if (null == request.Query|| string.IsNullOrEmpty(request.Query.QueryValue))
            {
                return new GetStockRecordEventTypeLookupsResponse { StockRecordEventTypeLookups = m_LookupsDataProvider.GetStockRecordEventTypeLookups() };
            }
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            // The provider's result is assigned to StockRecordEventTypeLookups as returned, with
            // no sorting or null check in this method.
            return new GetStockRecordEventTypeLookupsResponse { StockRecordEventTypeLookups = m_LookupsDataProvider.GetStockRecordEventTypeLookups(request.Query.QueryValue) };
        }

        /// <summary>
        /// Get all AirWaybill status(es)
        /// </summary>
        /// <param name="request">GetAirWaybillStatusLookups Request</param>
        /// <returns>GetAirWaybillStatusLookups Response</returns>
        private GetAirWaybillStatusLookupsResponse QueryAirWaybillStatuses(GetAirWaybillStatusLookupsRequest request)
        {
            Logger.Debug("Querying for AirWaybill Status(es)");
            // Both branches build a new response object, so no response is shared between calls.
            if (null == request.Query || string.IsNullOrEmpty(request.Query.QueryValue))
            {
                return new GetAirWaybillStatusLookupsResponse { AirWaybillStatuses = m_LookupsDataProvider.GetAirWaybillStatusLookups() };
            }
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            // If the provider throws, the exception leaves this method unhandled; none of these
            // query methods catches anything.
            return new GetAirWaybillStatusLookupsResponse { AirWaybillStatuses = m_LookupsDataProvider.GetAirWaybillStatusLookups(request.Query.QueryValue) };
        }

        /// <summary>
        /// Get all Fwb status(es)
        /// </summary>
        /// <param name="request">GetFwbStatusLookups Request</param>
        /// <returns>GetFwbStatusLookups Response</returns>
        private GetFwbStatusLookupsResponse QueryFwbStatuses(GetFwbStatusLookupsRequest request)
        {
            Logger.Debug("Querying for FWB Status(es)");
            // With no filter text, every Fwb status row is returned.
            if (null == request.Query || string.IsNullOrEmpty(request.Query.QueryValue))
            {
                return new GetFwbStatusLookupsResponse { FwbStatuses = m_LookupsDataProvider.GetFwbStatusLookups() };
            }
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            // The filtering overload receives the raw QueryValue, without trimming or validation.
            return new GetFwbStatusLookupsResponse { FwbStatuses = m_LookupsDataProvider.GetFwbStatusLookups(request.Query.QueryValue) };
        }


        /// <summary>
        /// Get all Iata Special Handling Code Lookups
        /// </summary>
        /// <param name="request">GetIataSpecialHandlingCodeLookups Request</param>
        /// <returns>GetIataSpecialHandlingCodeLookups Response</returns>
        private GetIataSpecialHandlingCodeLookupsResponse QueryIataSpecialHandlingCodes(GetIataSpecialHandlingCodeLookupsRequest request)
        {
            Logger.Debug("Querying for Iata Special Handling Code(s)");
            // The same null-or-empty rule applies to special handling codes, so text made only of
            // whitespace still counts as a filter.
            if (null == request.Query || string.IsNullOrEmpty(request.Query.QueryValue))
            {
                return new GetIataSpecialHandlingCodeLookupsResponse { IataSpecialHandlingCodes = m_LookupsDataProvider.GetIataSpecialHandlingCodeLookups() };
            }
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            // The filtered list from the provider is placed in IataSpecialHandlingCodes unchanged.
            return new GetIataSpecialHandlingCodeLookupsResponse { IataSpecialHandlingCodes = m_LookupsDataProvider.GetIataSpecialHandlingCodeLookups(request.Query.QueryValue) };
        }

        /// <summary>
        /// Get all Iata Other Charge Code Lookups
        /// </summary>
        /// <param name="request">GetIataOtherChargeCodeLookups Request</param>
        /// <returns>GetIataOtherChargeCodeLookups Response</returns>
        private GetIataOtherChargeCodeLookupsResponse QueryIataOtherChargeCodes(GetIataOtherChargeCodeLookupsRequest request)
        {
            Logger.Debug("Querying for Iata Other Charge Code(s)");
            // Other charge codes follow the two-branch pattern: the unfiltered overload when the
            // query text is missing.
            if (null == request.Query || string.IsNullOrEmpty(request.Query.QueryValue))
            {
                return new GetIataOtherChargeCodeLookupsResponse { IataOtherChargeCodes = m_LookupsDataProvider.GetIataOtherChargeCodeLookups() };
            }
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            // Only this branch writes the where-clause debug line, so the log shows whether a
            // filter was applied.
            return new GetIataOtherChargeCodeLookupsResponse { IataOtherChargeCodes = m_LookupsDataProvider.GetIataOtherChargeCodeLookups(request.Query.QueryValue) };
        }

        /// <summary>
        /// Get all Messaging associated Badge Lookups
        /// </summary>
        /// <param name="request">GetMessagingBadgeLookups Request</param>
        /// <returns>GetMessagingBadgeLookups Response</returns>
        private GetMessagingBadgeLookupsResponse QueryMessagingBadges(GetMessagingBadgeLookupsRequest request)
        {
            Logger.Debug("Quering for asscoiated messaging badges");
            // The unfiltered branch asks GetMessagingBadgesLookup for every badge.
            if (null == request.Query || string.IsNullOrEmpty(request.Query.QueryValue))
            {
                return new GetMessagingBadgeLookupsResponse { Badges = m_LookupsDataProvider.GetMessagingBadgesLookup() };
            }
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            // The filtered branch passes QueryValue to the same provider method, and the result is
            // stored in Badges.
            return new GetMessagingBadgeLookupsResponse { Badges = m_LookupsDataProvider.GetMessagingBadgesLookup(request.Query.QueryValue) };
        }

        /// <summary>
        /// Gets the iata other charge code maintenance lookups.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>GetIataOtherChargeCodeMaintenanceLookups Response</returns>
        private GetIataOtherChargeCodeMaintenanceLookupsResponse QueryIataOtherChargeCodeMaintenances(GetIataOtherChargeCodeMaintenanceLookupsRequest request)
        {
            Logger.Debug("Querying for Iata Other Charge Code Maintenance(s)");
            // Maintenance lookups use the same test, so an empty QueryValue returns the full list.
            if (null == request.Query || string.IsNullOrEmpty(request.Query.QueryValue))
            {
                return new GetIataOtherChargeCodeMaintenanceLookupsResponse { IataOtherChargeCodeMaintenanceLookups = m_LookupsDataProvider.GetIataOtherChargeCodeMaintenanceLookups() };
            }
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            // The filtered overload receives QueryValue exactly as the client sent it.
            return new GetIataOtherChargeCodeMaintenanceLookupsResponse { IataOtherChargeCodeMaintenanceLookups = m_LookupsDataProvider.GetIataOtherChargeCodeMaintenanceLookups(request.Query.QueryValue) };
        }

        /// <summary>
        /// Get all Consignment Security Declaration Status (es) Lookups
        /// </summary>
        /// <param name="request">GetConsignmentSecurityDeclarationStatusLookupsRequest request</param>
        private GetConsignmentSecurityDeclarationStatusLookupsResponse QueryConsignmentSecurityDeclarationStatuses(GetConsignmentSecurityDeclarationStatusLookupsRequest request)
        {
            Logger.Debug("Querying for Consignment Security Declaration Status(es)");
            // A missing Query or an empty QueryValue returns every consignment security
            // declaration status.
            if (null == request.Query|| string.IsNullOrEmpty(request.Query.QueryValue))
            {
                return new GetConsignmentSecurityDeclarationStatusLookupsResponse { ConsignmentSecurityDeclarationStatuses = m_LookupsDataProvider.GetConsignmentSecurityDeclarationStatusLookups() };
            }
            Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
            // The filtered statuses are returned in a new response object, and the provider's
            // result is not altered.
            return new GetConsignmentSecurityDeclarationStatusLookupsResponse { ConsignmentSecurityDeclarationStatuses = m_LookupsDataProvider.GetConsignmentSecurityDeclarationStatusLookups(request.Query.QueryValue) };
        }
    }
}
