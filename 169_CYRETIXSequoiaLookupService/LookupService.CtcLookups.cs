/*
 * Publishes the CTC and Helios reference-data operations of the lookup service. Most operations
 * log the call, read one list from m_HeliosLookupsDataProvider, and keep only entries whose
 * ValidFrom is earlier than DateTime.Now. Each result is materialised with ToList and set on the
 * response. GetCtcStatusLookups instead delegates to its private query helper, so its result
 * depends on the request's query value. None of the other operations here read the request.
 */
using System;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Service.Contracts.LookupService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.ServiceContracts;
using System.Linq;
using CYRETIX.Sequoia.Common.AopPatterns.PostSharp;
using CYRETIX.Sequoia.Service.Common.FaultHandling;

namespace CYRETIX.Sequoia.LookupService
{
    public partial class LookupService : ILookupService
    {
        /// <summary>
        /// Entries whose ValidFrom is later than or equal to the current local time are not
        /// returned. For example, a declaration type valid from next month is hidden until that
        /// time passes.
        /// </summary>
        public GetCtcDeclarationTypeLookupsResponse GetCtcDeclarationTypeLookups(GetCtcDeclarationTypeLookupsRequest request)
        {
            Logger.Debug("Invoking helios dataprovider GetCtcDeclarationTypeLookups");

            // ToList runs the Where filter immediately, so the response carries a concrete list
            // rather than a deferred query.
            return new GetCtcDeclarationTypeLookupsResponse { CtcDeclarationTypeLookups = m_HeliosLookupsDataProvider.GetCtcDeclarationTypeLookups().Where(x => x.ValidFrom < DateTime.Now).ToList() };
        }

        /// <summary>
        /// Same ValidFrom cutoff, applied to declaration-type security lookups. The request is not
        /// read.
        /// </summary>
        public GetCtcDeclarationTypeSecurityLookupsResponse GetCtcDeclarationTypeSecurityLookups(GetCtcDeclarationTypeSecurityLookupsRequest request)
        {
            Logger.Debug("Invoking helios dataprovider GetCtcDeclarationTypeSecurityLookups");

            return new GetCtcDeclarationTypeSecurityLookupsResponse { CtcDeclarationTypeSecurityLookups = m_HeliosLookupsDataProvider.GetCtcDeclarationTypeSecurityLookups().Where(x => x.ValidFrom < DateTime.Now).ToList() };
        }

        /// <summary>
        /// Specific circumstance indicator codes are filtered by ValidFrom in the same way before
        /// they are returned.
        /// </summary>
        public GetCtcSpecificCircumstanceIndicatorCodeLookupsResponse GetCtcSpecificCircumstanceIndicatorCodeLookups(GetCtcSpecificCircumstanceIndicatorCodeLookupsRequest request)
        {
        	Logger.Debug("Invoking helios dataprovider GetCtcSpecificCircumstanceIndicatorCodeLookups");

            return new GetCtcSpecificCircumstanceIndicatorCodeLookupsResponse { CtcSpecificCircumstanceIndicatorCodeLookups = m_HeliosLookupsDataProvider.GetCtcSpecificCircumstanceIndicatorCodeLookups().Where(x => x.ValidFrom < DateTime.Now).ToList()  };
        }

        /// <summary>
        /// Transit-exit customs offices that become valid only in the future are excluded by the
        /// same strict comparison.
        /// </summary>
        public GetCtcCustomsOfficeTransitExitLookupsResponse GetCtcCustomsOfficeTransitExitLookups(GetCtcCustomsOfficeTransitExitLookupsRequest request)
        {
        	Logger.Debug("Invoking helios dataprovider GetCtcCustomsOfficeTransitExitLookups");

            return new GetCtcCustomsOfficeTransitExitLookupsResponse { CtcCustomsOfficeTransitExitLookups = m_HeliosLookupsDataProvider.GetCtcCustomsOfficeTransitExitLookups().Where(x => x.ValidFrom < DateTime.Now).ToList() };
        }

        public GetCtcCustomsOfficeTransitLookupsResponse GetCtcCustomsOfficeTransitLookups(GetCtcCustomsOfficeTransitLookupsRequest request)
        {
        	Logger.Debug("Invoking helios dataprovider GetCtcCustomsOfficeTransitLookups");

            return new GetCtcCustomsOfficeTransitLookupsResponse { CtcCustomsOfficeTransitLookups = m_HeliosLookupsDataProvider.GetCtcCustomsOfficeTransitLookups().Where(x => x.ValidFrom < DateTime.Now).ToList() };
        }

        /// <summary>
        /// Guarantee types are filtered by ValidFrom, as the other CTC lookups are.
        /// </summary>
        public GetCtcGuaranteeTypeLookupsResponse GetCtcGuaranteeTypeLookups(GetCtcGuaranteeTypeLookupsRequest request)
        {
        	Logger.Debug("Invoking helios dataprovider GetCtcGuaranteeTypeLookups");

            return new GetCtcGuaranteeTypeLookupsResponse { CtcGuaranteeTypeLookups = m_HeliosLookupsDataProvider.GetCtcGuaranteeTypeLookups().Where(x => x.ValidFrom < DateTime.Now).ToList()};
        }

        public GetCtcAuthorisationTypeDepartureLookupsResponse GetCtcAuthorisationTypeDepartureLookups(GetCtcAuthorisationTypeDepartureLookupsRequest request)
        {
        	// This uses the lambda overload of Logger.Debug, which builds the message through
        	// x.Message instead of passing a plain string.
        	Logger.Debug(x => x.Message(@"Invoking helios dataprovider GetCtcAuthorisationTypeDepartureLookups"));

            return new GetCtcAuthorisationTypeDepartureLookupsResponse { CtcAuthorisationTypeDepartureLookups = m_HeliosLookupsDataProvider.GetCtcAuthorisationTypeDepartureLookups().Where(x => x.ValidFrom < DateTime.Now).ToList()};
        }

        /// <summary>
        /// The currency codes come from the Helios provider and are filtered by ValidFrom, even
        /// though the name has no CTC prefix.
        /// </summary>
        public GetHeliosCurrencyCodeLookupsResponse GetHeliosCurrencyCodeLookups(GetHeliosCurrencyCodeLookupsRequest request)
        {
        	Logger.Debug(x => x.Message(@"Invoking helios dataprovider GetHeliosCurrencyCodeLookups"));

            return new GetHeliosCurrencyCodeLookupsResponse { HeliosCurrencyCodeLookups = m_HeliosLookupsDataProvider.GetHeliosCurrencyCodeLookups().Where(x => x.ValidFrom < DateTime.Now).ToList()};
        }

        public GetCtcTransportModeCodeLookupsResponse GetCtcTransportModeCodeLookups(GetCtcTransportModeCodeLookupsRequest request)
        {
        	Logger.Debug("Invoking helios dataprovider GetCtcTransportModeCodeLookups");

            // The filtered transport mode codes are placed in the response property
            // TransportModeCodes.
            return new GetCtcTransportModeCodeLookupsResponse
            {
                TransportModeCodes = m_HeliosLookupsDataProvider.GetCtcTransportModeCodeLookups().Where(x => x.ValidFrom < DateTime.Now).ToList()
            };
        }

        public GetCtcTransportChargesMethodOfPaymentLookupsResponse GetCtcTransportChargesMethodOfPaymentLookups(GetCtcTransportChargesMethodOfPaymentLookupsRequest request)
        {
        	Logger.Debug(x => x.Message(@"Invoking helios dataprovider GetCtcTransportChargesMethodOfPaymentLookups"));

            return new GetCtcTransportChargesMethodOfPaymentLookupsResponse { CtcTransportChargesMethodOfPaymentLookups = m_HeliosLookupsDataProvider.GetCtcTransportChargesMethodOfPaymentLookups().Where(x => x.ValidFrom < DateTime.Now).ToList()};
        }

        /// <summary>
        /// The WCF OperationBehavior setting makes the operation run inside a transaction scope.
        /// The extra TransactionScope attribute is applied with a WCF service method boundary.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired=true)]
        [TransactionScope(Boundary = BoundaryType.WcfServiceMethod)]
        public GetCtcStatusLookupsResponse GetCtcStatusLookups(GetCtcStatusLookupsRequest request)
        {
            // Delegating passes the request's query value on, so this is the only operation in
            // this group whose result can be narrowed by the caller.
            return GetCtcStatusLookupsQuery(request);
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        [TransactionScope(Boundary = BoundaryType.WcfServiceMethod)]
        public GetCtcNotificationTypeLookupsResponse GetCtcNotificationTypeLookups(GetCtcNotificationTypeLookupsRequest request)
        {
            // The ValidFrom filtering is done inline, with the same result as
            // GetCtcNotificationTypeLookupsQuery. This operation writes no debug log.
            return new GetCtcNotificationTypeLookupsResponse { CtcNotificationTypeLookups = m_HeliosLookupsDataProvider.GetCtcNotificationTypeLookups().Where(x => x.ValidFrom < DateTime.Now).ToList() };
        }

        /// <summary>
        /// Previous document types become visible only once their ValidFrom time has passed.
        /// </summary>
        public GetCtcPreviousDocumentTypeLookupsResponse GetCtcPreviousDocumentTypeLookups(GetCtcPreviousDocumentTypeLookupsRequest request)
        {
            Logger.Debug(x => x.Message(@"Invoking helios dataprovider GetCtcPreviousDocumentTypeLookups"));

            return new GetCtcPreviousDocumentTypeLookupsResponse { CtcPreviousDocumentTypeLookups = m_HeliosLookupsDataProvider.GetCtcPreviousDocumentTypeLookups().Where(x => x.ValidFrom < DateTime.Now).ToList() };
        }

        /// <summary>
        /// Measurement units are filtered by ValidFrom in the same way and returned in
        /// CtcPreviousDocumentMeasurementUnitLookup.
        /// </summary>
        public GetCtcPreviousDocumentMeasurementUnitLookupResponse GetCtcPreviousDocumentMeasurementUnitLookups(GetCtcPreviousDocumentMeasurementUnitLookupRequest request)
        {
            Logger.Debug(x => x.Message(@"Invoking Helios data provider GetCtcPreviousDocumentMeasurementUnitLookups"));

            return new GetCtcPreviousDocumentMeasurementUnitLookupResponse
            {
                CtcPreviousDocumentMeasurementUnitLookup = m_HeliosLookupsDataProvider.GetCtcPreviousDocumentMeasurementUnitLookups().Where(x => x.ValidFrom < DateTime.Now).ToList()
            };
        }
    }
}
