/*
 * Answers fifteen ILookupService lookup operations in the proxy itself rather than handing them
 * on. Each method creates a LookupModels collection object for the culture string "EN-GB", calls
 * its GetEntities and puts the result into the matching property of a new response. The methods
 * share no state and keep nothing on the proxy, so they can be called in any order and each call
 * creates its own collection object. None of the bodies reads the request, so every caller gets
 * the same full list in the same culture whatever the request holds. Every method carries the same
 * LogActivity attribute, which names EventLoggerToDatabaseTableStorage.
 */
#pragma warning disable 1591

namespace CYRETIX.Sequoia.WcfProxy.ServiceProxies
{
    using CYRETIX.Sequoia.Service.Contracts.LookupService.DataContracts;
    using CYRETIX.Sequoia.Service.Contracts.LookupService.ServiceContracts;
    using System.ServiceModel;

    public partial class LookupServiceProxy : ILookupService
    {
        #region Implementation of ILookupService

        /// <summary>
        /// The attribute receives the logger as a Type, not as an instance. Pointing one method at
        /// another logger means changing the typeof argument on that method alone.
        /// </summary>
        [CYRETIX.Sequoia.WcfProxy.Logging.LogActivity(typeof(CYRETIX.Sequoia.DataLayer.Logging.Loggers.EventLoggerToDatabaseTableStorage))]
        public GetTaxPaymentMethodLookupsResponse GetTaxPaymentMethodLookups(GetTaxPaymentMethodLookupsRequest request)
        {
            // Trace: a call with any request, null included, creates TaxPaymentMethods for "EN-GB"
            // and takes its GetEntities result. It returns a response whose
            // TaxPaymentMethodRecords holds that result; the initializer sets nothing else on the
            // response.
            return new GetTaxPaymentMethodLookupsResponse() { TaxPaymentMethodRecords = new CYRETIX.Components.Business.LookupModels.TaxPaymentMethods("EN-GB").GetEntities() };
        }

        [CYRETIX.Sequoia.WcfProxy.Logging.LogActivity(typeof(CYRETIX.Sequoia.DataLayer.Logging.Loggers.EventLoggerToDatabaseTableStorage))]
        public GetDanPrefixLookupsResponse GetDanPrefixLookups(GetDanPrefixLookupsRequest request)
        {
            // The culture is a literal here, as it is in every method. Serving another language
            // means editing each of the fifteen bodies.
            return new GetDanPrefixLookupsResponse() { DanPrefixRecords = new CYRETIX.Components.Business.LookupModels.DanPrefixes("EN-GB").GetEntities() };
        }

        [CYRETIX.Sequoia.WcfProxy.Logging.LogActivity(typeof(CYRETIX.Sequoia.DataLayer.Logging.Loggers.EventLoggerToDatabaseTableStorage))]
        public GetQuasalixSupervisingOfficeLookupsResponse GetQuasalixSupervisingOfficeLookups(GetQuasalixSupervisingOfficeLookupsRequest request)
        {
            // The model type QuasalixSupervisingOfficeses and the response property
            // QuasalixSupervisingOfficeRecords are spelled differently. Each must be matched
            // exactly when editing.
            return new GetQuasalixSupervisingOfficeLookupsResponse() { QuasalixSupervisingOfficeRecords = new CYRETIX.Components.Business.LookupModels.QuasalixSupervisingOfficeses("EN-GB").GetEntities() };
        }

        [CYRETIX.Sequoia.WcfProxy.Logging.LogActivity(typeof(CYRETIX.Sequoia.DataLayer.Logging.Loggers.EventLoggerToDatabaseTableStorage))]
        public GetSubDivisionLookupsResponse GetSubDivisionLookups(GetSubDivisionLookupsRequest request)
        {
            return new GetSubDivisionLookupsResponse() { SubDivisionRecords = new CYRETIX.Components.Business.LookupModels.SubDivisions("EN-GB").GetEntities() };
        }

        [CYRETIX.Sequoia.WcfProxy.Logging.LogActivity(typeof(CYRETIX.Sequoia.DataLayer.Logging.Loggers.EventLoggerToDatabaseTableStorage))]
        public GetFecInstructionLookupsResponse GetFecInstructionLookups(GetFecInstructionLookupsRequest request)
        {
            return new GetFecInstructionLookupsResponse() { FecInstructionRecords = new CYRETIX.Components.Business.LookupModels.FecInstructions("EN-GB").GetEntities() };
        }

        [CYRETIX.Sequoia.WcfProxy.Logging.LogActivity(typeof(CYRETIX.Sequoia.DataLayer.Logging.Loggers.EventLoggerToDatabaseTableStorage))]
        public GetStockRemovalStateLookupsResponse GetStockRemovalStateLookups(GetStockRemovalStateLookupsRequest request)
        {
            // From here on, the response properties drop the Records suffix (StockRemovalStates,
            // CpcMeasureGroups and so on). Check each property name on its response type rather
            // than inferring it from the methods above.
            return new GetStockRemovalStateLookupsResponse() { StockRemovalStates = new CYRETIX.Components.Business.LookupModels.StockRemovalStates("EN-GB").GetEntities() };
        }

        [CYRETIX.Sequoia.WcfProxy.Logging.LogActivity(typeof(CYRETIX.Sequoia.DataLayer.Logging.Loggers.EventLoggerToDatabaseTableStorage))]
        public GetCpcMeasureGroupLookupsResponse GetCpcMeasureGroupLookups(GetCpcMeasureGroupLookupsRequest request)
        {
            return new GetCpcMeasureGroupLookupsResponse() { CpcMeasureGroups = new CYRETIX.Components.Business.LookupModels.CpcMeasureGroups("EN-GB").GetEntities() };
        }

        [CYRETIX.Sequoia.WcfProxy.Logging.LogActivity(typeof(CYRETIX.Sequoia.DataLayer.Logging.Loggers.EventLoggerToDatabaseTableStorage))]
        public GetCpcMeasureTypeLookupsResponse GetCpcMeasureTypeLookups(GetCpcMeasureTypeLookupsRequest request)
        {
            return new GetCpcMeasureTypeLookupsResponse() { CpcMeasureTypes = new CYRETIX.Components.Business.LookupModels.CpcMeasureTypes("EN-GB").GetEntities() };
        }

        [CYRETIX.Sequoia.WcfProxy.Logging.LogActivity(typeof(CYRETIX.Sequoia.DataLayer.Logging.Loggers.EventLoggerToDatabaseTableStorage))]
        public GetMeasureProcessCodeLookupsResponse GetMeasureProcessCodeLookups(GetMeasureProcessCodeLookupsRequest request)
        {
            // MeasureProcessCode is singular on the response, although it receives the whole
            // GetEntities result from MeasureProcessCodes.
            return new GetMeasureProcessCodeLookupsResponse() { MeasureProcessCode = new CYRETIX.Components.Business.LookupModels.MeasureProcessCodes("EN-GB").GetEntities() };
        }

        [CYRETIX.Sequoia.WcfProxy.Logging.LogActivity(typeof(CYRETIX.Sequoia.DataLayer.Logging.Loggers.EventLoggerToDatabaseTableStorage))]
        public GetCpcMeasureReliefAllowedLookupsResponse GetCpcMeasureReliefAllowedLookups(GetCpcMeasureReliefAllowedLookupsRequest request)
        {
            // CpcMeasureReliefAllowedses is the model type and CpcMeasureReliefAllowed the
            // response property; both are used as they stand.
            return new GetCpcMeasureReliefAllowedLookupsResponse() { CpcMeasureReliefAllowed = new CYRETIX.Components.Business.LookupModels.CpcMeasureReliefAllowedses("EN-GB").GetEntities() };
        }

        [CYRETIX.Sequoia.WcfProxy.Logging.LogActivity(typeof(CYRETIX.Sequoia.DataLayer.Logging.Loggers.EventLoggerToDatabaseTableStorage))]
        public GetStockRecordEventTypeLookupsResponse GetStockRecordEventTypeLookups(GetStockRecordEventTypeLookupsRequest request)
        {
            // The result goes into StockRecordEventTypeLookups, one of the properties ending in
            // Lookups, like the three consolidation responses below.
            return new GetStockRecordEventTypeLookupsResponse() { StockRecordEventTypeLookups = new CYRETIX.Components.Business.LookupModels.StockRecordEventTypes("EN-GB").GetEntities() };
        }

        [CYRETIX.Sequoia.WcfProxy.Logging.LogActivity(typeof(CYRETIX.Sequoia.DataLayer.Logging.Loggers.EventLoggerToDatabaseTableStorage))]
        public GetOceanCarrierLookupsResponse GetOceanCarrierLookups(GetOceanCarrierLookupsRequest request)
        {
            return new GetOceanCarrierLookupsResponse() { OceanCarriers = new CYRETIX.Components.Business.LookupModels.OceanCarriers("EN-GB").GetEntities() };
        }

        [CYRETIX.Sequoia.WcfProxy.Logging.LogActivity(typeof(CYRETIX.Sequoia.DataLayer.Logging.Loggers.EventLoggerToDatabaseTableStorage))]
        public GetConsolidationStateLookupsResponse GetConsolidationStateLookups(GetConsolidationStateLookupsRequest request)
        {
            // The three consolidation lookups each build their own model object. Fetching the
            // state, type and category lists therefore takes three operation calls and three
            // GetEntities runs.
            return new GetConsolidationStateLookupsResponse() { ConsolidationStateLookups = new CYRETIX.Components.Business.LookupModels.ConsolidationStates("EN-GB").GetEntities() };
        }

        [CYRETIX.Sequoia.WcfProxy.Logging.LogActivity(typeof(CYRETIX.Sequoia.DataLayer.Logging.Loggers.EventLoggerToDatabaseTableStorage))]
        public GetConsolidationTypeLookupsResponse GetConsolidationTypeLookups(GetConsolidationTypeLookupsRequest request)
        {
            return new GetConsolidationTypeLookupsResponse() { ConsolidationTypeLookups = new CYRETIX.Components.Business.LookupModels.ConsolidationTypes("EN-GB").GetEntities() };
        }

        [CYRETIX.Sequoia.WcfProxy.Logging.LogActivity(typeof(CYRETIX.Sequoia.DataLayer.Logging.Loggers.EventLoggerToDatabaseTableStorage))]
        public GetConsolidationCategoryLookupsResponse GetConsolidationCategoryLookups(GetConsolidationCategoryLookupsRequest request)
        {
            // ConsolidationCategories feeds ConsolidationCategoryLookups. As with the other
            // methods, anything GetEntities throws is not caught here and reaches the caller.
            return new GetConsolidationCategoryLookupsResponse() { ConsolidationCategoryLookups = new CYRETIX.Components.Business.LookupModels.ConsolidationCategories("EN-GB").GetEntities() };
        }

        #endregion
    }
}
