using CYRETIX.Common.Common;
using CYRETIX.Sequoia.Common.AopPatterns.Logging;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Contracts.Exceptions;
using CYRETIX.Sequoia.Service.Contracts.LookupService.DataContracts;
using DataProviderContracts = CYRETIX.Sequoia.DataProvider.Contracts.LookupDataProvider;
using ServiceContracts = CYRETIX.Sequoia.Service.Contracts.LookupService.ServiceContracts;
using System;
using CYRETIX.Sequoia.Common.DependencyInjection;
using CYRETIX.Sequoia.Common.AopPatterns.Tracing;
using System.ServiceModel;


namespace CYRETIX.Sequoia.LookupService
{
    /// <summary>
    /// Provides the facility of fetching the Code and Description of
    /// the values forming the drop down lists.
    /// </summary>
    public partial class LookupService : ServiceContracts.ILookupService
    {

       #region ILookupService Members

       #region GetCpcMeasureTypeLookups.

        /// <summary>
        /// Fetches the Cpc Measure Type lookups.
        /// </summary>
        [RollbackTransactionOnException]
        [OperationBehavior(TransactionScopeRequired = true)]//Need TransactionScope in service layer.
        public GetCpcMeasureTypeLookupsResponse GetCpcMeasureTypeLookups(GetCpcMeasureTypeLookupsRequest request)
        {
            GetCpcMeasureTypeLookupsResponse response = new GetCpcMeasureTypeLookupsResponse();
            response.CpcMeasureType = ServiceConfiguration.LookupValuesProvider.GetCpcMeasureTypeLookup();
            return response;

        }

        #endregion

        #region GetMeasureProcessCodeLookups.
        /// <summary>
        /// This method fetches the Measure Process Code lookups 
        /// </summary>
        [RollbackTransactionOnException]
        [OperationBehavior(TransactionScopeRequired = true)]//Need TransactionScope in service layer.
        public GetMeasureProcessCodeLookupsResponse GetMeasureProcessCodeLookups(GetMeasureProcessCodeLookupsRequest request)
        {
            GetMeasureProcessCodeLookupsResponse response = new GetMeasureProcessCodeLookupsResponse();
            response.MeasureProcessCode = ServiceConfiguration.LookupValuesProvider.GetMeasureProcessCodeLookup();
            return response;
        }
        #endregion

        #region GetCpcMeasureReliefAllowedLookups.
        /// <summary>
        /// This method fetches Cpc Measure Relief Allowed lookups 
        /// </summary>
        [RollbackTransactionOnException]
        [OperationBehavior(TransactionScopeRequired = true)]//Need TransactionScope in service layer.
        public GetCpcMeasureReliefAllowedLookupsResponse GetCpcMeasureReliefAllowedLookups(GetCpcMeasureReliefAllowedLookupsRequest request)
        {
            GetCpcMeasureReliefAllowedLookupsResponse response = new GetCpcMeasureReliefAllowedLookupsResponse();
            response.CpcMeasureReliefAllowed = ServiceConfiguration.LookupValuesProvider.GetCpcMeasureReliefAllowedLookup();
            return response;
            
        }
        #endregion

        #region GetStockRecordEventTypeLookups.
        /// <summary>
        /// This method fetches Stock Record Event Type lookups 
        /// </summary>
        [RollbackTransactionOnException]
        [OperationBehavior(TransactionScopeRequired = true)]//Need TransactionScope in service layer.
        public GetStockRecordEventTypeLookupsResponse GetStockRecordEventTypeLookups(GetStockRecordEventTypeLookupsRequest request)
        {
            GetStockRecordEventTypeLookupsResponse response = new GetStockRecordEventTypeLookupsResponse();
            response.StockRecordEventType = ServiceConfiguration.LookupValuesProvider.GetStockRecordEventTypeLookup();
            response.StockRecordEventStatus = ServiceConfiguration.LookupValuesProvider.GetStockRecordEventStatusLookup();
            return response;
            
        }
        #endregion

        #region GetAirWaybillStatusLookups.
        /// <summary>
        /// This method fetches Air Waybill Status lookups
        /// </summary>
        [RollbackTransactionOnException]
        [OperationBehavior(TransactionScopeRequired = true)]//Need TransactionScope in service layer.
        public GetAirWaybillStatusLookupsResponse GetAirWaybillStatusLookups(GetAirWaybillStatusLookupsRequest request)
        {
            GetAirWaybillStatusLookupsResponse response = new GetAirWaybillStatusLookupsResponse();
            response.AirWaybillStatus = ServiceConfiguration.LookupValuesProvider.GetAirWaybillStatusLookup();
            return response;
        }


	#endregion

	#region GetFwbStatusLookups.
        /// <summary>
        /// This method fetches Fwb Status lookups 
        /// </summary>
        [RollbackTransactionOnException]
        [OperationBehavior(TransactionScopeRequired = true)]//Need TransactionScope in service layer.
        public GetFwbStatusLookupsResponse GetFwbStatusLookups(GetFwbStatusLookupsRequest request)
        {
            GetFwbStatusLookupsResponse response = new GetFwbStatusLookupsResponse();
            response.FwbStatus = ServiceConfiguration.LookupValuesProvider.GetFwbStatusValuesLookup();
            return response;

        }

        #endregion

	#region GetIataSpecialHandlingCodeLookups.

        /// <summary>
        /// This method fetches Iata Special Handling Code lookups 
        /// </summary>
        [RollbackTransactionOnException]
        [OperationBehavior(TransactionScopeRequired = true)]//Need TransactionScope in service layer.
        public GetIataSpecialHandlingCodeLookupsResponse GetIataSpecialHandlingCodeLookups(GetIataSpecialHandlingCodeLookupsRequest request)
        {
            GetIataSpecialHandlingCodeLookupsResponse response = new GetIataSpecialHandlingCodeLookupsResponse();
            response.IataSpecialHandlingCode = ServiceConfiguration.LookupValuesProvider.GetIataSpecialHandlingCodeLookup();
            return response;

        }

        #endregion

	#region GetIataOtherChargeCodeLookups.

        /// <summary>
        /// This method fetches Iata Other Charge Code lookups 
        /// </summary>
        [RollbackTransactionOnException]
        [OperationBehavior(TransactionScopeRequired = true)]//Need TransactionScope in service layer.
        public GetIataOtherChargeCodeLookupsResponse GetIataOtherChargeCodeLookups(GetIataOtherChargeCodeLookupsRequest request)
        {
            GetIataOtherChargeCodeLookupsResponse response = new GetIataOtherChargeCodeLookupsResponse();
            response.IataOtherChargeCode = ServiceConfiguration.LookupValuesProvider.GetIataOtherChargeCodeLookup();
            return response;

        }

        #endregion

       #region GetMessagingBadgeLookups.
        /// <summary>
        /// This method fetches Messaging badge lookups 
        /// </summary>
        [RollbackTransactionOnException]
        [OperationBehavior(TransactionScopeRequired = true)]//Need TransactionScope in service layer.
        public GetMessagingBadgeLookupsResponse GetMessagingBadgesLookup(GetMessagingBadgeLookupsRequest request)
        {
            GetMessagingBadgeLookupsResponse response = new GetMessagingBadgeLookupsResponse();
            response.MessagingBadge = ServiceConfiguration.LookupValuesProvider.GetMessagingBadgeLookup();
            return response;
        }


	#endregion

	 #region GetIataOtherChargeCodeMaintenanceLookups.

        /// <summary>
        /// This method fetches Iata Other Charge Code Maintenance lookups 
        /// </summary>
        [RollbackTransactionOnException]
        [OperationBehavior(TransactionScopeRequired = true)]//Need TransactionScope in service layer.
        public GetIataOtherChargeCodeMaintenanceLookupsResponse GetIataOtherChargeCodeMaintenanceLookups(GetIataOtherChargeCodeMaintenanceLookupsRequest request)
        {
            GetIataOtherChargeCodeMaintenanceLookupsResponse response = new GetIataOtherChargeCodeMaintenanceLookupsResponse();
            response.IataOtherChargeCodeMaintenance = ServiceConfiguration.LookupValuesProvider.GetIataOtherChargeCodeMaintenanceLookup();
            return response;

        }

        #endregion
       
       #region GetConsignmentSecurityDeclarationStatusLookups
        /// <summary>
        /// This method fetches Consignment Security Declaration Status lookups 
        /// </summary>
        [RollbackTransactionOnException]
        [OperationBehavior(TransactionScopeRequired = true)]//Need TransactionScope in service layer.
        public GetConsignmentSecurityDeclarationStatusLookupsResponse GetConsignmentSecurityDeclarationStatusLookups(GetConsignmentSecurityDeclarationStatusLookupsRequest request)
        {
            GetConsignmentSecurityDeclarationStatusLookupsResponse response = new GetConsignmentSecurityDeclarationStatusLookupsResponse();
            response.ConsignmentSecurityDeclarationStatus = ServiceConfiguration.LookupValuesProvider.GetConsignmentSecurityDeclarationStatusLookup();
            return response;
        }
       #endregion
	#region GetExemptionCodeLookups
        /// <summary>
        /// This method fetches Exemption Code lookups 
        /// </summary>
        [RollbackTransactionOnException]
        [OperationBehavior(TransactionScopeRequired = true)]//Need TransactionScope in service layer.
        public GetExemptionCodeLookupsResponse GetExemptionCodeLookups(GetExemptionCodeLookupsRequest request)
        {
            GetExemptionCodeLookupsResponse response = new GetExemptionCodeLookupsResponse();
            response.ExemptionCode = ServiceConfiguration.LookupValuesProvider.GetExemptionCodeLookup();
            return response;
        }
        #endregion
	#region GetScreeningMethodLookups
        /// <summary>
        /// This method fetches Screening Method lookups 
        /// </summary>
        [RollbackTransactionOnException]
        [OperationBehavior(TransactionScopeRequired = true)]//Need TransactionScope in service layer.
        public GetScreeningMethodLookupsResponse GetScreeningMethodLookups(GetScreeningMethodLookupsRequest request)
        {
            GetScreeningMethodLookupsResponse response = new GetScreeningMethodLookupsResponse();
            response.ScreeningMethod = ServiceConfiguration.LookupValuesProvider.GetScreeningMethodLookup();
            return response;
        }
        #endregion
	#region GetRegulatedEntityCategoryLookups
        /// <summary>
        /// This method fetches Regulated Entity Category lookups 
        /// </summary>
        [RollbackTransactionOnException]
        [OperationBehavior(TransactionScopeRequired = true)]//Need TransactionScope in service layer.
        public GetRegulatedEntityCategoryLookupsResponse GetRegulatedEntityCategoryLookups(GetRegulatedEntityCategoryLookupsRequest request)
        {
            GetRegulatedEntityCategoryLookupsResponse response = new GetRegulatedEntityCategoryLookupsResponse();
            response.RegulatedEntityCategory = ServiceConfiguration.LookupValuesProvider.GetRegulatedEntityCategoryLookup();
            return response;
        }
        #endregion
       #endregion

    }
}
