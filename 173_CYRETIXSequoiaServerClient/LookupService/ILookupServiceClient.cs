using CYRETIX.Sequoia.Service.Contracts.LookupService;
using CYRETIX.Sequoia.Service.Contracts.LookupService.DataContracts;
using System;
using System.Linq;

namespace CYRETIX.Sequoia.Server.Client.LookupService
{
    /// <summary>
    /// Interface cho phép tra cứu dữ liệu. Các phương thức được viết dựa trên các phương thức được định nghĩa trong <see cref="ILookupService"/>
    /// </summary>
    public interface ILookupServiceClient : IServiceClient
    {
        /// <summary>
        /// Tra cứu về quốc gia
        /// </summary>
        /// <param name="request">Request gửi đến yêu cầu truy vấn</param>
        GetCountryLookupsResponse GetCountryLookups(GetCountryLookupsRequest request);

        /// <summary>
        /// Tra cứu thông tin về nhóm quốc gia 
        /// </summary>
        /// <param name="request">Request gửi đến yêu cầu truy vấn</param>
        GetCountryGroupLookupsResponse GetCountryGroupLookups(GetCountryGroupLookupsRequest request);


        /// <summary>
        /// Tra cứu Cpc Code
        /// </summary>
        /// <param name="request">Request gửi đến yêu cầu truy vấn</param>
        GetCpcCodeLookupsResponse GetCpcCodeLookups(GetCpcCodeLookupsRequest request);



        /// <summary>
        /// Tra cứu đơn vị tiền tệ
        /// </summary>
        /// <param name="request">Request gửi đến yêu cầu truy vấn</param>
        GetCurrencyLookupsResponse GetCurrencyLookups(GetCurrencyLookupsRequest request);
        /// <summary>
        /// Tra cứu mã chứng từ
        /// </summary>
        /// <param name="request">Request gửi đến yêu cầu truy vấn</param>
        GetDocumentCodeLookupsResponse GetDocumentCodeLookups(GetDocumentCodeLookupsRequest request);
        /// <summary>
        /// Tra cứu Document Status
        /// </summary>
        /// <param name="request">Request gửi đến yêu cầu truy vấn</param>
        GetDocumentStatusLookupsResponse GetDocumentStatusLookups(GetDocumentStatusLookupsRequest request);

        /// <summary>
        /// Tra cứu Duty Rate
        /// </summary>
        /// <param name="request">Request gửi đến yêu cầu truy vấn</param>
        GetDutyRateLookupsResponse GetDutyRateLookups(GetDutyRateLookupsRequest request);
        
        /// <summary>
        /// Tra cứu Duty Type
        /// </summary>
        /// <param name="request">Request gửi đến yêu cầu truy vấn</param>
        GetDutyTypeLookupsResponse GetDutyTypeLookups(GetDutyTypeLookupsRequest request);
        
        /// <summary>
        /// Tra cứu package kind
        /// </summary>
        /// <param name="request">Request gửi đến yêu cầu truy vấn</param>
        GetPackageKindLookupsResponse GetPackageKindLookups(GetPackageKindLookupsRequest request);
        /// <summary>
        /// Tra cứu preference code
        /// </summary>
        /// <param name="request">Request gửi đến yêu cầu truy vấn</param>
        GetPreferenceCodeLookupsResponse GetPreferenceCodeLookups(GetPreferenceCodeLookupsRequest request);

        /// <summary>
        /// Tra cứu valuation adjustment code
        /// </summary>
        /// <param name="request">Request gửi đến yêu cầu truy vấn</param>
        GetValuationAdjustmentCodeLookupsResponse GetValuationAdjustmentCodeLookups(GetValuationAdjustmentCodeLookupsRequest request);

        /// <summary>
        /// Tra cứu valuation method
        /// </summary>
        /// <param name="request">Request gửi đến yêu cầu truy vấn</param>
        GetValuationMethodLookupsResponse GetValuationMethodLookups(GetValuationMethodLookupsRequest request);
        /// <summary>
        /// Tra cứu vat rate
        /// </summary>
        /// <param name="request">Request gửi đến yêu cầu truy vấn</param>
        GetVatRateLookupsResponse GetVatRateLookups(GetVatRateLookupsRequest request);
        /// <summary>
        /// Tra cứu Incoterm
        /// </summary>
        /// <param name="request">Request gửi đến yêu cầu truy vấn</param>
        GetIncoTermLookupsResponse GetIncoTermLookups(GetIncoTermLookupsRequest request);

        /// <summary>
        /// Tra cứu Badges
        /// </summary>
        /// <param name="request">Request gửi đến yêu cầu truy vấn</param>
        GetBadgeLookupsResponse GetBadgeLookups(GetBadgeLookupsRequest request);

        /// <summary>
        /// Tra cứu UN Location
        /// </summary>
        /// <param name="request">Request gửi đến yêu cầu truy vấn</param>
        GetUnLocationLookupsResponse GetUnLocationLookups(GetUnLocationLookupsRequest request);


        /// <summary>
        /// Tra cứu mã Sdc
        /// </summary>
        /// <param name="request">Request gửi đến yêu cầu truy vấn</param>
        GetSdcCodeLookupsResponse GetSdcCodeLookups(GetSdcCodeLookupsRequest request);

        /// <summary>
        /// Tra cứu mã AirCarrier
        /// </summary>
        /// <param name="request">Request gửi đến yêu cầu truy vấn</param>
        GetAirCarrierLookupsResponse GetAirCarrierLookups(GetAirCarrierLookupsRequest request);
        /// <summary>
        /// Tra cứu mã Agent
        /// </summary>
        /// <param name="request">Request gửi đến yêu cầu truy vấn</param>
        GetAgentLookupsResponse GetAgentLookups(GetAgentLookupsRequest request);
        /// <summary>
        /// Tra cứu mã shed
        /// </summary>
        /// <param name="request">Request gửi đến yêu cầu truy vấn</param>
        GetShedLookupsResponse GetShedLookups(GetShedLookupsRequest request);

        /// <summary>
        /// Tra cứu trạng thái HQ
        /// </summary>
        /// <param name="request">Request gửi đến yêu cầu truy vấn</param>
        GetCustomsStatusLookupsResponse GetCustomsStatusLookups(GetCustomsStatusLookupsRequest request);

        /// <summary>
        /// Tra cứu Declaration Type
        /// </summary>
        /// <param name="request">Request gửi đến yêu cầu truy vấn</param>
        GetDeclarationTypeLookupsResponse GetDeclarationTypeLookups(GetDeclarationTypeLookupsRequest request);

        /// <summary>
        /// Tra cứu Entry route
        /// </summary>
        GetEntryRouteLookupsResponse GetEntryRouteLookups(GetEntryRouteLookupsRequest request);

        /// <summary>
        /// Tra cứu Transport mode
        /// </summary>
        GetTransportModeLookupsResponse GetTransportModeLookups(GetTransportModeLookupsRequest request);

        /// <summary>
        /// Tra cứu Representation
        /// </summary>
        GetRepresentationLookupsResponse GetRepresentationLookups(GetRepresentationLookupsRequest request);
        /// <summary>
        ///Lấy danh sách Eu office
        /// </summary>
        GetEuCustomsOfficeLookupsResponse GetEuCustomsOfficeLookups(GetEuCustomsOfficeLookupsRequest request);


        /// <summary>
        /// Tra cứu trạng thái tờ khai export
        /// </summary>
        GetStatusOfExportEntryLookupsResponse GetStatusOfExportEntryLookups(GetStatusOfExportEntryLookupsRequest request);



        /// <summary>
        /// Tra cứu mã ai
        /// </summary>
        GetAiStatementCodeLookupsResponse GetAiStatementCodesLookups(GetAiStatementCodeLookupsRequest request);
        /// <summary>
        /// Tra loại external job refence
        /// </summary>
        GetExternalJobReferenceTypeLookupsResponse GetExternalJobReferenceTypeLookups(GetExternalJobReferenceTypeLookupsRequest request);
        /// <summary>
        /// Tra cứu exchange rate
        /// </summary>
        GetExchangeRateLookupsResponse GetExchangeRateLookups(GetExchangeRateLookupsRequest request);
        /// <summary>
        /// Tra cứu previous document class 
        /// </summary>
        GetPreviousDocumentClassLookupsResponse GetPreviousDocumentClassLookups(GetPreviousDocumentClassLookupsRequest request);

        /// <summary>
        /// Tra cứu previous document type
        /// </summary>
        GetPreviousDocumentTypeLookupsResponse GetPreviousDocumentTypeLookups(GetPreviousDocumentTypeLookupsRequest request);

        /// <summary>
        /// Tra cứu các sản phẩm
        /// </summary>
        GetProductCodeLookupsResponse GetProductCodeLookups(GetProductCodeLookupsRequest request);

        /// <summary>
        /// Tra cứu tài khoản
        /// </summary>
        GetAccountLookupsResponse GetAccountLookups(GetAccountLookupsRequest request);

        /// <summary>
        /// Tra cứu contact theo tài khoản
        /// </summary>
        GetAccountContactLookupsResponse GetAccountContactLookups(GetAccountContactLookupsRequest request);

        /// <summary>
        /// Tra cứu các warehouse premises
        /// </summary>
        GetWarehousePremisesLookupsResponse GetWarehousePremisesLookups(GetWarehousePremisesLookupsRequest request);

        /// <summary>
        /// Tra cứu các warehouse premises Authorisation
        /// </summary>
        GetWarehouseAuthorisationsLookupsResponse GetWarehouseAuthorisationLookups(GetWarehouseAuthorisationLookupsRequest request);

        /// <summary>
        /// Tra cứu các warehouse Site
        /// </summary>
        GetWarehouseSitesLookupsResponse GetWarehouseSiteLookups(GetWarehouseSiteLookupsRequest request);

        /// <summary>
        /// Lookup cho các Shipment type
        /// </summary>
        GetShipmentTypeLookupsResponse GetShipmentTypeLookups(GetShipmentTypeLookupsRequest request);

        /// <summary>
        /// Lookup cho các shipment category
        /// </summary>
        GetShipmentCategoryLookupsResponse GetShipmentCategoryLookups(GetShipmentCategoryLookupsRequest request);

        /// <summary>
        /// Lookup cho các shipment state
        /// </summary>
        GetShipmentStateLookupsResponse GetShipmentStateLookups(GetShipmentStateLookupsRequest request);

        /// <summary>
        /// Tra cứu community transit
        /// </summary>
        GetCommunityTransitLookupsResponse GetCommunityTransitLookups(GetCommunityTransitLookupsRequest request);

        /// <summary>
        /// Tra cứu tax rate
        /// </summary>
        GetTaxRateLookupsResponse GetTaxRateLookups(GetTaxRateLookupsRequest request);

        /// <summary>
        /// Tra cứu tax type
        /// </summary>
        GetTaxTypeLookupsResponse GetTaxTypeLookups(GetTaxTypeLookupsRequest request);

        /// <summary>
        /// Tra cứu Tax Override code
        /// </summary>
        GetTaxOverrideCodeLookupsResponse GetTaxOverrideCodeLookups(GetTaxOverrideCodeLookupsRequest request);

        /// <summary>
        /// Tra cứu Method of Payment
        /// </summary>
        GetMethodOfPaymentLookupsResponse GetMethodOfPaymentLookups(GetMethodOfPaymentLookupsRequest request);

        /// <summary>
        /// Tra cứu Tax Payment Method
        /// </summary>
        GetTaxPaymentMethodLookupsResponse GetTaxPaymentMethodLookups(GetTaxPaymentMethodLookupsRequest request);

        /// <summary>
        /// Tra cứu Dan Prefix
        /// </summary>
        GetDanPrefixLookupsResponse GetDanPrefixLookups(GetDanPrefixLookupsRequest request);

        /// <summary>
        /// Tra cứu Quasalix Supervising Office
        /// </summary>
        GetQuasalixSupervisingOfficeLookupsResponse GetQuasalixSupervisingOfficeLookups(GetQuasalixSupervisingOfficeLookupsRequest request);

        /// <summary>
        /// Tra cứu sub division type
        /// </summary>
        GetSubDivisionLookupsResponse GetSubDivisionLookups(GetSubDivisionLookupsRequest request);

        /// <summary>
        /// Tra cứu Fec Instruction 
        /// </summary>
        GetFecInstructionLookupsResponse GetFecInstructionLookups(GetFecInstructionLookupsRequest request);

        /// <summary>
        /// Tra cứu ocean carrier
        /// </summary>
        GetOceanCarrierLookupsResponse GetOceanCarrierLookups(GetOceanCarrierLookupsRequest request);

        /// <summary>
        /// Tra cứu stock removal status
        /// </summary>
        GetStockRemovalStateLookupsResponse GetStockRemovalStateLookups(GetStockRemovalStateLookupsRequest request);

        /// <summary>
        /// Tra cứu CPC Measure Group
        /// </summary>
        GetCpcMeasureGroupLookupsResponse GetCpcMeasureGroupLookups(GetCpcMeasureGroupLookupsRequest request);

        /// <summary>
        /// Tra cứu các Cpc Measure type
        /// </summary>
        GetCpcMeasureTypeLookupsResponse GetCpcMeasureTypeLookups(GetCpcMeasureTypeLookupsRequest request);

        /// <summary>
        /// Tra cứu Process code
        /// </summary>
        GetMeasureProcessCodeLookupsResponse GetMeasureProcessCodeLookups(GetMeasureProcessCodeLookupsRequest request);
        
        /// <summary>
        /// Tra cứu NA Relief allowed
        /// </summary>
        GetCpcMeasureReliefAllowedLookupsResponse GetCpcMeasureReliefAllowedLookups(GetCpcMeasureReliefAllowedLookupsRequest request);

        /// <summary>
        /// Tra cứu các event type
        /// </summary>
        GetStockRecordEventTypeLookupsResponse GetStockRecordEventTypeLookups(GetStockRecordEventTypeLookupsRequest request);

        /// <summary>
        /// Tra cứu các consolidation - state  
        /// </summary>
        GetConsolidationStateLookupsResponse GetConsolidationStateLookups(GetConsolidationStateLookupsRequest request);
        /// <summary>
        /// Tra cứu các consolidation - type
        /// </summary>
        GetConsolidationTypeLookupsResponse GetConsolidationTypeLookups(GetConsolidationTypeLookupsRequest request);
        /// <summary>
        /// Tra cứu các consolidation - category
        /// </summary>
        GetConsolidationCategoryLookupsResponse GetConsolidationCategoryLookups(GetConsolidationCategoryLookupsRequest request);




        /// <summary>
        /// Tra cứu trạng thái Air waybill
        /// </summary>
        GetAirWaybillStatusLookupsResponse GetAirWaybillStatusLookups(GetAirWaybillStatusLookupsRequest request);

        /// <summary>
        /// Tra cứu trạng thái Fwb
        /// </summary>
        GetFwbStatusLookupsResponse GetFwbStatusLookups(GetFwbStatusLookupsRequest request);

        /// <summary>
        /// Tra Iata Special Handling 
        /// </summary>
        GetIataSpecialHandlingCodeLookupsResponse GetIataSpecialHandlingCodeLookups(GetIataSpecialHandlingCodeLookupsRequest request);

        /// <summary>
        /// Tra cứu Iata Other Charge
        /// </summary>
        GetIataOtherChargeCodeLookupsResponse GetIataOtherChargeCodeLookups(GetIataOtherChargeCodeLookupsRequest request);
        /// <summary>
        /// Tra cứu Message badge
        /// </summary>
        GetMessagingBadgeLookupsResponse GetMessageBadgesLookup(GetMessagingBadgeLookupsRequest request);

        /// <summary>
        /// Tra cứu Iata Other Charge Maintenance
        /// </summary>
        GetIataOtherChargeCodeMaintenanceLookupsResponse GetIataOtherChargeCodeMaintenanceLookups(GetIataOtherChargeCodeMaintenanceLookupsRequest request);

        /// <summary>
        /// Tra cứu Status for consignment security declaration
        /// </summary>
        GetConsignmentSecurityDeclarationStatusLookupsResponse GetConsignmentSecurityDeclarationStatusLookups(GetConsignmentSecurityDeclarationStatusLookupsRequest request);

        /// <summary>
        /// Tra cứu Exemption Code
        /// </summary>
        GetExemptionCodeLookupsResponse GetExemptionCodeLookups(GetExemptionCodeLookupsRequest request);

        /// <summary>
        /// Tra cứu Screening Method
        /// </summary>
        GetScreeningMethodLookupsResponse GetScreeningMethodLookups(GetScreeningMethodLookupsRequest request);

        /// <summary>
        /// Tra cứu Regulated entity category
        /// </summary>
        GetRegulatedEntityCategoryLookupsResponse GetRegulatedEntityCategoryLookups(GetRegulatedEntityCategoryLookupsRequest request);

        /// <summary>
        /// Tra cứu các trạng thái đến của NCTS
        /// </summary>
        GetNctsArrivalStatusLookupResponse GetNctsArrivalStatusLookups(GetNctsArrivalStatusLookupRequest request);

        /// <summary>
        /// Tra cứu result code ncts
        /// </summary>
        GetNctsControlResultCodeLookupsResponse GetNctsControlResultCodeLookups(GetNctsControlResultCodeLookupsRequest request);


        /// <summary>
        /// Tra cứu loại tờ khai của ncts
        /// </summary>
        GetNctsDeclarationTypeLookupsResponse GetNctsDeclarationTypeLookups(GetNctsDeclarationTypeLookupsRequest request);

        /// <summary>
        /// Tra cứu các loại thư được đảm bảo
        /// </summary>
        GetNctsGuaranteeTypeLookupsResponse GetNctsGuaranteeTypeLookups(GetNctsGuaranteeTypeLookupsRequest request);

        /// <summary>
        /// Tra cứu các loại chứng từ trước của loại tờ khai ncts
        /// </summary>
        GetNctsPreviousDocumentTypeLookupsResponse GetNctsPreviousDocumentTypeLookups(GetNctsPreviousDocumentTypeLookupsRequest request);

        /// <summary>
        /// Tra cứu các loại thủ tục của ncts
        /// </summary>
        GetNctsProcedureTypeLookupsResponse GetNctsProcedureTypeLookups(GetNctsProcedureTypeLookupsRequest request);

        /// <summary>
        /// Tra cứu các loại chứng từ mới sản sinh của ncts
        /// </summary>
        GetNctsProducedDocumentCodeLookupsResponse GetNctsProducedDocumentCodeLookups(GetNctsProducedDocumentCodeLookupsRequest request);

        /// <summary>
        /// Tra cứu các loại special mention của ncts
        /// </summary>
        GetNctsSpecialMentionCodeLookupsResponse GetNctsSpecialMentionCodeLookups(GetNctsSpecialMentionCodeLookupsRequest request);

        /// <summary>
        /// Tra cứu Ncts Specific Circumstance Indicator
        /// </summary>
        GetNctsSpecificCircumstanceIndicatorLookupsResponse GetNctsSpecificCircumstanceIndicatorLookups(GetNctsSpecificCircumstanceIndicatorLookupsRequest request);

        /// <summary>
        /// Tra cứu trạng thái khởi hành ncts
        /// </summary>
        GetDepStateLookupsResponse GetDepStateLookups(GetDepStateLookupsRequest request);

        /// <summary>
        /// Tra cứu mã Ics
        /// </summary>
        GetIcsCodeLookupsResponse GetIcsCodeLookups(GetIcsCodeLookupsRequest request);

        /// <summary>
        /// Tra cứu trạng thái job costing 
        /// </summary>
        GetJobCostingStatusLookupsResponse GetJobCostingStatusLookups(GetJobCostingStatusLookupsRequest request);
        
        /// <summary>
        /// Tra cứu trạng thái job costing accrual
        /// </summary>
        GetAccrualStatusLookupsResponse GetAccrualStatusLookups(GetAccrualStatusLookupsRequest request); 

        /// <summary>
        /// Tra cứu trạng thái job costing sale
        /// </summary>
        GetSaleStatusLookupsResponse GetSaleStatusLookups(GetSaleStatusLookupsRequest request);
       
        /// <summary>
        /// Tra cứu job costing vat code
        /// </summary>
        GetJobCostingVatCodeLookupsResponse GetJobCostingVatCodeLookups(GetJobCostingVatCodeLookupsRequest request);

        /// <summary>
        /// Tra cứu awb text
        /// </summary>
        GetAirWaybillTextLookupsResponse GetAirWaybillTextLookups(GetAirWaybillTextLookupsRequest request);

        /// <summary>
        /// Tra cứu job costing sales invoice status
        /// </summary>
        GetJobCostingSalesInvoiceStatusLookupsResponse GetJobCostingSalesInvoiceStatusLookups(GetJobCostingSalesInvoiceStatusLookupsRequest request);

        /// <summary>
        /// Tra cứu job costing terms of payment
        /// </summary>
        GetJobCostingTermsOfPaymentLookupsResponse GetJobCostingTermsOfPaymentLookups(GetJobCostingTermsOfPaymentLookupsRequest request);

        /// <summary>
        /// Tra cứu job costing charge code
        /// </summary>
        GetJobCostingChargeCodeLookupsResponse GetJobCostingChargeCodeLookups(GetJobCostingChargeCodeLookupsRequest request);

        /// <summary>
        /// Tra cứu purchase invoice status
        /// </summary>
        GetPurchaseInvoiceStatusLookupsResponse GetPurchaseInvoiceStatusLookups(GetPurchaseInvoiceStatusLookupsRequest request);

        /// <summary>
        /// Tra cứu actual cost status
        /// </summary>
        GetActualCostStatusLookupsResponse GetActualCostStatusLookups(GetActualCostStatusLookupsRequest request);

        /// <summary>
        /// Tra cứu Transfer Batch Status
        /// </summary>
        GetTransferBatchStatusLookupsResponse GetTransferBatchStatusLookups(GetTransferBatchStatusLookupsRequest request);

        /// <summary>
        /// Tra cứu Accounting System
        /// </summary>
        GetAccountingSystemLookupsResponse GetAccountingSystemLookups(GetAccountingSystemLookupsRequest request);
        

        /// <summary>
        /// Tra cứu movement guarantee status
        /// </summary>
        GetMovementGuaranteeStatusLookupResponse GetMovementGuaranteeStatusLookups(GetMovementGuaranteeStatusLookupRequest request);

        /// <summary>
        /// Tra cứu job costing exchange rate
        /// </summary>
        GetJobCostingExchangeRateLookupResponse GetJobCostingExchangeRateLookups(GetJobCostingExchangeRateLookupRequest request);


        /// <summary>
        /// Tra cứu ncts status
        /// </summary>
        GetNctsStatusLookupResponse GetNctsStatusLookups(GetNctsStatusLookupRequest request);

        /// <summary>
        /// Tra cứu Vehicle Registration 
        /// </summary>
        GetVehicleRegistrationLookupResponse GetVehicleRegistrationLookups(GetVehicleRegistrationLookupRequest request);
        /// <summary>
        /// Tra cứu CDS Internal Declaration Type
        /// </summary>
        GetCdsInternalDeclarationTypeLookupsResponse GetCdsInternalDeclarationTypeLookups(GetCdsInternalDeclarationTypeLookupsRequest request);

        /// <summary>
        /// Tra cứu CDS Declaration Type
        /// </summary>
        GetCdsDeclarationTypeLookupsResponse GetCdsDeclarationTypeLookups(GetCdsDeclarationTypeLookupsRequest request);
        /// <summary>
        /// Tra cứu CDS Declaration status
        /// </summary>
        GetCdsDeclarationStatusLookupsResponse GetCdsDeclarationStatusLookups(GetCdsDeclarationStatusLookupsRequest request);
        /// <summary>
        /// Tra cứu CDS package type 
        /// </summary>
        GetCdsPackageTypeLookupsResponse GetCdsPackageTypeLookups(GetCdsPackageTypeLookupsRequest request);

        /// <summary>
        /// Tra cứu CDS Authorisation HolderType
        /// </summary>
        GetCdsAuthorisationHolderTypeLookupsResponse GetCdsAuthorisationHolderTypeLookups(GetCdsAuthorisationHolderTypeLookupsRequest request);

        /// <summary>
        /// Tra cứu CDS Previous document type
        /// </summary>
        GetCdsPreviousDocumentTypeLookupsResponse GetCdsPreviousDocumentTypeLookups(GetCdsPreviousDocumentTypeLookupsRequest request);

        /// <summary>
        /// Tra cứu CDS Procedure
        /// </summary>
        GetCdsProcedureCodeLookupsResponse GetCdsProcedureCodeLookups(GetCdsProcedureCodeLookupsRequest request);

        /// <summary>
        /// Tra cứu CDS Procedure Additional
        /// </summary>
        GetCdsProcedureAdditionalCodeLookupsResponse GetCdsProcedureAdditionalCodeLookups(GetCdsProcedureAdditionalCodeLookupsRequest request);

        /// <summary>
        /// Tra cứu CDS Previous Document category
        /// </summary>
        GetCdsPreviousDocumentCategoryLookupsResponse GetCdsPreviousDocumentCategoryLookups(GetCdsPreviousDocumentCategoryLookupsRequest request);

        /// <summary>
        /// Tra cứu CDS delivery terms
        /// </summary>
        GetCdsDeliveryTermLookupsResponse GetCdsDeliveryTermLookups(GetCdsDeliveryTermLookupsRequest request);
        /// <summary>
        /// Tra cứu CDS Guarantee Type
        /// </summary>
        GetCdsGuaranteeTypeLookupResponse GetCdsGuaranteeTypeLookups(GetCdsGuaranteeTypeLookupRequest request);

        /// <summary>
        /// Tra cứu ai statement code
        /// </summary>
        GetCdsAiStatementCodeLookupsResponse GetCdsAiStatementCodeLookups(GetCdsAiStatementCodeLookupsRequest request);
        /// <summary>
        /// Tra cứu CDs document code
        /// </summary>
        GetCdsDocumentCodeLookupsResponse GetCdsDocumentCodeLookups(GetCdsDocumentCodeLookupsRequest request);
        /// <summary>
        /// Tra cứu CDS document status
        /// </summary>
        GetCdsDocumentStatusLookupsResponse GetCdsDocumentStatusLookups(GetCdsDocumentStatusLookupsRequest request);
        /// <summary>
        /// Tra cứu cds preference
        /// </summary>
        GetCdsPreferenceLookupsResponse GetCdsPreferenceLookups(GetCdsPreferenceLookupsRequest request);
        /// <summary>
        /// Tra cứu cds method of payment
        /// </summary>
        GetCdsMethodOfPaymentLookupsResponse GetCdsMethodOfPaymentLookups(GetCdsMethodOfPaymentLookupsRequest request);
        /// <summary>
        /// Tra cứu CDS Tax Type
        /// </summary>
        GetCdsTaxTypeLookupsResponse GetCdsTaxTypeLookups(GetCdsTaxTypeLookupsRequest request);

        /// <summary>
        /// Tra cứu CdsSupplyChainActorRoleLookups
        /// </summary>
        GetCdsSupplyChainActorRoleLookupsResponse GetCdsSupplyChainActorRoleLookups(GetCdsSupplyChainActorRoleLookupsRequest request);

        /// <summary>
        /// Tra cứu CdsFiscalReferenceRoleLookups
        /// </summary>
        GetCdsFiscalReferenceRoleLookupsResponse GetCdsFiscalReferenceRoleLookups(GetCdsFiscalReferenceRoleLookupsRequest request);

        /// <summary>
        /// Tra cứu CdsMeasurementUnitLookups
        /// </summary>
        GetCdsMeasurementUnitLookupsResponse GetCdsMeasurementUnitLookups(GetCdsMeasurementUnitLookupsResquest request);

        /// <summary>
        /// Tra cứu CDS Goods Location
        /// </summary>
        GetCdsGoodsLocationLookupsResponse GetCdsGoodsLocationLookups(GetCdsGoodsLocationLookupsRequest request);
        /// <summary>
        /// Tra cứu CDS Addition Deduction
        /// </summary>
        GetCdsAdditionDeductionLookupsResponse GetCdsAdditionDeductionLookups(GetCdsAdditionDeductionLookupsRequest request);

        /// <summary>
        /// Tra cứu CDS Commodity Additional code
        /// </summary>
        GetCdsCommodityAdditionalCodeLookupsResponse GetCdsCommodityAdditionalCodeLookups(GetCdsCommodityAdditionalCodeLookupsRequest request);

        /// <summary>
        /// Tra cứu các cờ hiển thị theo loại tờ khai và mã thủ tục
        /// </summary>
        GetCdsDeclarationValidationRulesResponse GetCdsDeclarationValidationRules(GetCdsDeclarationValidationRulesRequest request);

        /// <summary>
        /// Tra cứu giá trị valuation method
        /// </summary>
        GetCdsValuationMethodLookupsResponse GetCdsValuationMethodLookups(GetCdsValuationMethodLookupsRequest request);

        /// <summary>
        /// Tra cứu giá trị nature of transaction
        /// </summary>
        GetCdsNatureOfTransactionLookupsResponse GetCdsNatureOfTransactionLookups(GetCdsNatureOfTransactionLookupsRequest request);

        /// <summary>
        /// Tra cứu CDS Representation
        /// </summary>
        GetCdsRepresentationLookupResponse GetCdsRepresentationLookups(GetCdsRepresentationLookupRequest request);

        /// <summary>
        /// Tra cứu Distributed Client Setting
        /// </summary>
        GetDistributedClientSettingLookupResponse GetDistributedClientSettingLookups(GetDistributedClientSettingLookupRequest request);

        /// <summary>
        /// Tra cứu CDS Declaration template
        /// </summary>
        GetCdsDeclarationTemplateLookupResponse GetCdsDeclarationTemplateLookups(GetCdsDeclarationTemplateLookupRequest request);
        
        /// <summary>
        /// Tra cứu CDS Supervising And Presentation Office
        /// </summary>
        GetCdsSupervisingAndPresentationOfficeLookupResponse GetCdsSupervisingAndPresentationOfficeLookup(GetCdsSupervisingAndPresentationOfficeLookupRequest request);

        /// <summary>
        /// Tra cứu Helios Country Group
        /// </summary>
        GetHeliosCountryGroupLookupsResponse GetHeliosCountryGroupLookups(GetHeliosCountryGroupLookupsRequest request);

        /// <summary>
        /// Tra cứu CDS Declaration Item Favourite
        /// </summary>
        GetCdsDeclarationItemFavouriteLookupsResponse GetCdsDeclarationItemFavouriteLookups(GetCdsDeclarationItemFavouriteLookupsRequest request);

        /// <summary>
        /// Tra cứu Customs Office
        /// </summary>
        GetCustomsOfficeLookupsResponse GetCustomsOfficeLookups(GetCustomsOfficeLookupsRequest request);

        /// <summary>
        /// Tra cứu CTC Declaration Type
        /// </summary>
        GetCtcDeclarationTypeLookupsResponse GetCtcDeclarationTypeLookups(GetCtcDeclarationTypeLookupsRequest request);

        /// <summary>
        /// Tra cứu CTC Declaration Type Item
        /// </summary>
        GetCtcDeclarationTypeItemLookupsResponse GetCtcDeclarationTypeItemLookups(GetCtcDeclarationTypeItemLookupsRequest request);

        /// <summary>
        /// Tra cứu CTC Means of Transport Type
        /// </summary>
        GetMeansOfTransportTypeLookupsResponse GetMeansOfTransportTypeLookups(GetMeansOfTransportTypeLookupsRequest request);

        /// <summary>
        /// Tra cứu CTC Declaration Type Security
        /// </summary>
        GetCtcDeclarationTypeSecurityLookupsResponse GetCtcDeclarationTypeSecurityLookups(GetCtcDeclarationTypeSecurityLookupsRequest request);

        /// <summary>
        /// Tra cứu CTC Specific Circumstance Indicator Code
        /// </summary>
        GetCtcSpecificCircumstanceIndicatorCodeLookupsResponse GetCtcSpecificCircumstanceIndicatorCodeLookups(GetCtcSpecificCircumstanceIndicatorCodeLookupsRequest request);

        /// <summary>
        /// Tra cứu CTC Customs Office Transit Exit
        /// </summary>
        GetCtcCustomsOfficeTransitExitLookupsResponse GetCtcCustomsOfficeTransitExitLookups(GetCtcCustomsOfficeTransitExitLookupsRequest request);

        /// <summary>
        /// Tra cứu CTC Customs Office Transit
        /// </summary>
        GetCtcCustomsOfficeTransitLookupsResponse GetCtcCustomsOfficeTransitLookups(GetCtcCustomsOfficeTransitLookupsRequest request);

        /// <summary>
        /// Tra cứu CTC Guarantee Type
        /// </summary>
        GetCtcGuaranteeTypeLookupsResponse GetCtcGuaranteeTypeLookups(GetCtcGuaranteeTypeLookupsRequest request);

        /// <summary>
        /// Tra cứu CTC Authorisation Type Departure
        /// </summary>
        GetCtcAuthorisationTypeDepartureLookupsResponse GetCtcAuthorisationTypeDepartureLookups(GetCtcAuthorisationTypeDepartureLookupsRequest request);

        /// <summary>
        /// Tra cứu Helios Currency Code
        /// </summary>
        GetHeliosCurrencyCodeLookupsResponse GetHeliosCurrencyCodeLookups(GetHeliosCurrencyCodeLookupsRequest request);


        /// <summary>
        /// Tra cứu CTC Office Of Destination
        /// </summary>
        GetOfficeOfDestinationLookupsResponse GetOfficeOfDestinationLookups(GetOfficeOfDestinationLookupsRequest request);

        /// <summary>
        /// Tra cứu CTC Dispatch Country
        /// </summary>
        GetDispatchCountryLookupsResponse GetDispatchCountryLookups(GetDispatchCountryLookupsRequest request);

        /// <summary>
        /// Tra cứu CTC Destination Country
        /// </summary>
        GetDestinationCountryLookupsResponse GetDestinationCountryLookups(GetDestinationCountryLookupsRequest request);

        /// <summary>
        /// Tra cứu CTC Kind Of Packages
        /// </summary>
        GetKindOfPackagesLookupsResponse GetKindOfPackagesLookups(GetKindOfPackagesLookupsRequest request);

       /// <summary>
        /// Tra cứu CTC Transport Mode Code
        /// </summary>
        GetCtcTransportModeCodeLookupsResponse GetCtcTransportModeCodeLookups(GetCtcTransportModeCodeLookupsRequest request);

        /// <summary>
        /// Tra cứu CTC Transport Charges - Method Of Payment
        /// </summary>
        GetCtcTransportChargesMethodOfPaymentLookupsResponse GetCtcTransportChargesMethodOfPaymentLookups(GetCtcTransportChargesMethodOfPaymentLookupsRequest request);

        /// <summary>
        /// Tra cứu Ics UnLocode
        /// </summary>
        GetIcsUnLocodeLookupsResponse GetIcsUnLocodeLookups(GetIcsUnLocodeLookupsRequest request);

        /// <summary>
        /// Tra cứu CTC Office Of Departure
        /// </summary>
        GetCtcOfficeOfDepartureLookupsResponse GetCtcOfficeOfDepartureLookups(GetCtcOfficeOfDepartureLookupsRequest request);

        /// <summary>
        /// Tra cứu CTC Qualifier of the identification
        /// </summary>
        GetCtcQualifierOfTheIdentificationLookupsResponse GetCtcQualifierOfTheIdentificationLookups(GetCtcQualifierOfTheIdentificationLookupsRequest request);

        /// <summary>
        /// Tra cứu CTC Representative status code
        /// </summary>
        GetCtcRepresentativeStatusCodeLookupsResponse GetCtcRepresentativeStatusCodeLookups(GetCtcRepresentativeStatusCodeLookupsRequest request);

        /// <summary>
        /// Tra cứu CTC Type Of Location
        /// </summary>
        GetCtcTypeOfLocationLookupsResponse GetCtcTypeOfLocationLookups(GetCtcTypeOfLocationLookupsRequest request);
        /// <summary>
        /// Tra cứu CTC Data Element
        /// </summary>
        GetCtcDataElementConditionLookupsResponse GetCtcDataElementConditionLookups(GetCtcDataElementConditionLookupsRequest request);

        /// <summary>
        /// Tra cứu CTC Validation Rules
        /// </summary>
        GetCtcValidationRulesResponse GetCtcValidationRulesLookups(GetCtcValidationRulesRequest request);
      
        /// <summary>
        /// Tra cứu CTC Status
        /// </summary>
        GetCtcStatusLookupsResponse GetCtcStatusLookups(GetCtcStatusLookupsRequest request);

        /// <summary>
        /// Tra cứu CTC Notification Type
        /// </summary>
        GetCtcNotificationTypeLookupsResponse GetCtcNotificationTypeLookups(GetCtcNotificationTypeLookupsRequest request);

        /// <summary>
        /// Tra cứu CTC Previous Document Type
        /// </summary>
        GetCtcPreviousDocumentTypeLookupsResponse GetCtcPreviousDocumentTypeLookups(GetCtcPreviousDocumentTypeLookupsRequest request);

        /// <summary>
        /// Tra cứu Ctc Previous Document Measurement Unit
        /// </summary>
        GetCtcPreviousDocumentMeasurementUnitLookupResponse GetCtcPreviousDocumentMeasurementUnitLookups(GetCtcPreviousDocumentMeasurementUnitLookupRequest request);
   
        /// <summary>
        /// Tra cứu CTC Supporting Document Type
        /// </summary>
        GetCtcSupportingDocumentTypeLookupsResponse GetCtcSupportingDocumentTypeLookups(GetCtcSupportingDocumentTypeLookupsRequest request);

        /// <summary>
        /// Tra cứu CTC AdditionalInformationCode
        /// </summary>
        GetCtcAdditionalInformationCodeLookupsResponse GetCtcAdditionalInformationCodeLookups(GetCtcAdditionalInformationCodeLookupsRequest arg);

        /// <summary>
        /// Tra cứu CTC Additional Reference Type
        /// </summary>
        GetCtcAdditionalReferenceTypeLookupResponse GetCtcAdditionalReferenceTypeLookups(GetCtcAdditionalReferenceTypeLookupRequest request);

        

        /// <summary>
        /// Tra cứu CTC Transport Document Type
        /// </summary>
        GetCtcTransportDocumentTypeLookupsResponse GetCtcTransportDocumentTypeLookups(GetCtcTransportDocumentTypeLookupsRequest request);

        /// <summary>
        /// Tra cứu CTC Supply Chain Actor Role
        /// </summary>
        GetCtcSupplyChainActorRoleLookupsResponse GetCtcSupplyChainActorRoleLookups(GetCtcSupplyChainActorRoleLookupsRequest request);

        /// <summary>
        /// Tra cứu CTC Country Code
        /// </summary>
        GetCtcCountryCodeLookupsResponse GetCtcCountryCodeLookups(GetCtcCountryCodeLookupsRequest request);

        /// <summary>
        /// Tra cứu CTC Transport Means Type
        /// </summary>
        GetCtcTransportMeansTypeLookupResponse GetCtcTransportMeansTypeLookups(GetCtcTransportMeansTypeLookupRequest request);

        /// <summary>
        /// Tra cứu CTC UNDG
        /// </summary>
        GetCtcUnDangerousGoodsCodeLookupsResponse GetCtcUnDangerousGoodsCodeLookups(GetCtcUnDangerousGoodsCodeLookupsRequest request);

        /// <summary>
        /// Tra cứu CDS Declaration Data Element
        /// </summary>
        GetCdsDeclarationDataElementNameLookupResponse GetCdsDeclarationDataElementNameLookups(GetCdsDeclarationDataElementNameLookupRequest request);

        /// <summary>
        /// Tra cứu CTC Authorisation Type Destination
        /// </summary>
        GetCtcAuthorisationTypeDestinationLookupsResponse GetCtcAuthorisationTypeDestinationLookups(GetCtcAuthorisationTypeDestinationLookupsRequest request);

        /// <summary>
        /// Tra cứu Safety and Security Declaration Status
        /// </summary>
        GetSafetyAndSecurityDeclarationStatusLookupsResponse GetSafetyAndSecurityDeclarationStatusLookups(GetSafetyAndSecurityDeclarationStatusLookupsRequest request);

        /// <summary>
        /// Tra cứu Safety and Security Specific Circumstance Type
        /// </summary>
        GetSafetyAndSecuritySpecificCircumstanceTypeLookupsResponse GetSafetyAndSecuritySpecificCircumstanceTypeLookups(GetSafetyAndSecuritySpecificCircumstanceTypeLookupsRequest request);

        /// <summary>
        /// Tra cứu Safety and Security Transport Mode
        /// </summary>
        GetSafetyAndSecurityTransportModeLookupsResponse GetSafetyAndSecurityTransportModeLookups(GetSafetyAndSecurityTransportModeLookupsRequest request);

        /// <summary>
        /// Tra cứu Safety and Security Declaration Validation Rule
        /// </summary>
        GetSafetyAndSecurityDeclarationValidationRuleLookupsResponse GetSafetyAndSecurityDeclarationValidationRuleLookups(GetSafetyAndSecurityDeclarationValidationRuleLookupsRequest request);

        /// <summary>
        /// Tra cứu Safety and Security Customs Office Of First Arrival
        /// </summary>
        GetSafetyAndSecurityCustomsOfficeOfFirstArrivalLookupsResponse GetSafetyAndSecurityCustomsOfficeOfFirstArrivalLookups(GetSafetyAndSecurityCustomsOfficeOfFirstArrivalLookupsRequest request);

        /// <summary>
        /// Tra cứu Safety and Security Document Certificate
        /// </summary>
        GetSafetyAndSecurityDocumentCertificateLookupsResponse GetSafetyAndSecurityDocumentCertificateLookups(GetSafetyAndSecurityDocumentCertificateLookupsRequest request);

        /// <summary>
        /// Tra cứu Safety and Security Special Mentions
        /// </summary>
        GetSafetyAndSecuritySpecialMentionsLookupsResponse GetSafetyAndSecuritySpecialMentionsLookups(GetSafetyAndSecuritySpecialMentionsLookupsRequest request);

        /// <summary>
        /// Tra cứu Ctc Previous Document Export Type
        /// </summary>
        GetCtcPreviousDocumentExportTypeLookupsResponse GetCtcPreviousDocumentExportTypeLookups(GetCtcPreviousDocumentExportTypeLookupsRequest request);

        

        /// <summary>
        /// Tra cứu Ics Declaration Status
        /// </summary>
        GetIcsDeclarationStatusLookupsResponse GetIcsDeclarationStatusLookups(GetIcsDeclarationStatusLookupsRequest request);


        /// <summary>
        /// Tra cứu Ics Representative Status Code
        /// </summary>
        GetIcsRepresentativeStatusCodeLookupsResponse GetIcsRepresentativeStatusCodeLookups(GetIcsRepresentativeStatusCodeLookupsRequest request);


        /// <summary>
        ///Tra cứu Ics Transport Mode
        /// </summary>
        GetIcsTransportModeLookupsResponse GetIcsTransportModeLookups(GetIcsTransportModeLookupsRequest request);

        /// <summary>
        ///Tra cứu Ics Type Of Identification of Means Of Transport
        /// </summary>
        GetIcsTypeOfIdentificationOfMeansOfTransportLookupsResponse GetIcsTypeOfIdentificationOfMeansOfTransportLookups(GetIcsTypeOfIdentificationOfMeansOfTransportLookupsRequest request);

        /// <summary>
        ///Tra cứu Ics Transport Document Type 
        /// </summary>
        GetIcsTransportDocumentTypeLookupsResponse GetIcsTransportDocumentTypeLookups(GetIcsTransportDocumentTypeLookupsRequest request);

        /// <summary>
        ///Tra cứu Ics Type Of Means Of Transport 
        /// </summary>
        GetIcsTypeOfMeansOfTransportLookupsResponse GetIcsTypeOfMeansOfTransportLookups(GetIcsTypeOfMeansOfTransportLookupsRequest request);

        /// <summary>
        ///Tra cứu Ics Transport Charges Method Of Payment
        /// </summary>
        GetIcsTransportChargesMethodOfPaymentLookupsResponse GetIcsTransportChargesMethodOfPaymentLookups(GetIcsTransportChargesMethodOfPaymentLookupsRequest request);

        /// <summary>
        ///Tra cứu Ics Specific Circumstance Indicator
        /// </summary>
        GetIcsSpecificCircumstanceIndicatorLookupsResponse GetIcsSpecificCircumstanceIndicatorLookups(GetIcsSpecificCircumstanceIndicatorLookupsRequest request);


        /// <summary>
        ///Tra cứu Document Type Common
        /// </summary>
        GetIcsDocumentTypeCommonLookupsResponse GetIcsDocumentTypeCommonLookups(GetIcsDocumentTypeCommonLookupsRequest request);

        /// <summary>
        ///Tra cứu Ics Customs Office Of First Entry
        /// </summary>
        GetIcsCustomsOfficeOfFirstEntryLookupsResponse GetIcsCustomsOfficeOfFirstEntryLookups(GetIcsCustomsOfficeOfFirstEntryLookupsRequest request);

        /// <summary>
        ///Tra cứu Ics Kind Of Packages 
        /// </summary>
        GetIcsKindOfPackagesLookupsResponse GetIcsKindOfPackagesLookups(GetIcsKindOfPackagesLookupsRequest request);
      
        /// <summary>
        ///Tra cứu Ics UnDangerous GoodsCode
        /// </summary>
        GetIcsUnDangerousGoodsCodeLookupsResponse GetIcsUnDangerousGoodsCodeLookups(GetIcsUnDangerousGoodsCodeLookupsRequest request);


        /// <summary>
        ///Tra cứu Ics Additional Supply Chain Actor Role Code
        /// </summary>
        GetIcsAdditionalSupplyChainActorRoleCodeLookupsResponse GetIcsAdditionalSupplyChainActorRoleCodeLookups(GetIcsAdditionalSupplyChainActorRoleCodeLookupsRequest request);

        /// <summary>
        ///Tra cứu Ics Additional Information Code
        /// </summary>
        GetIcsAdditionalInformationCodeLookupsResponse GetIcsAdditionalInformationCodeLookups(GetIcsAdditionalInformationCodeLookupsRequest request);

        /// <summary>
        ///Tra cứu Ics Additional Information Code Subset
        /// </summary>
        GetIcsAdditionalInformationCodeSubsetLookupsResponse GetIcsAdditionalInformationCodeSubsetLookups(GetIcsAdditionalInformationCodeSubsetLookupsRequest request);

        /// <summary>
        ///Tra cứu Ics Declaration Validation Rule
        /// </summary>
        GetIcsDeclarationValidationRuleLookupsResponse GetIcsDeclarationValidationRuleLookups(GetIcsDeclarationValidationRuleLookupsRequest request);

        /// <summary>
        ///Tra cứu Ics Container Size And Type Identification
        /// </summary>
        GetIcsContainerSizeAndTypeIdentificationLookupsResponse GetIcsContainerSizeAndTypeIdentificationLookups(GetIcsContainerSizeAndTypeIdentificationLookupsRequest request);

        /// <summary>
        ///Tra cứu Ics Container Supplier Type Code
        /// </summary>
        GetIcsContainerSupplierTypeCodeLookupsResponse GetIcsContainerSupplierTypeCodeLookups(GetIcsContainerSupplierTypeCodeLookupsRequest request);

        /// <summary>
        ///Tra cứu Ics Container Packed Status
        /// </summary>
        GetIcsContainerPackedStatusLookupsResponse GetIcsContainerPackedStatusLookups(GetIcsContainerPackedStatusLookupsRequest request);

        /// <summary>
        /// Tra cứu ics declaration template
        /// </summary>
        GetIcsDeclarationTemplateLookupResponse GetIcsDeclarationTemplateLookups(GetIcsDeclarationTemplateLookupRequest request);

        /// <summary>
        /// Tra cứu inventory linked export quasalix error code
        /// </summary>
        GetInventoryLinkedExportQuasalixErrorCodeLookupsResponse GetInventoryLinkedExportQuasalixErrorCodeLookups(GetInventoryLinkedExportQuasalixErrorCodeLookupsRequest request);
    }
}
