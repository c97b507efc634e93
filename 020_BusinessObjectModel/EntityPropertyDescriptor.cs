namespace CYRETIX.Sequoia.BusinessObjectModel
{
    using System.Linq.Expressions;
    using CYRETIX.Sequoia.Common.Resources;
    using FensaFen.Persistence;

    
    public static partial class EntityPropertyDescriptors
    {
        #region Public Properties

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.AcceptanceSummaryPropertyDescriptor AcceptanceSummary { get { return EntityPropertyDescriptors.AcceptanceSummaryPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.AccessRightPropertyDescriptor AccessRight { get { return EntityPropertyDescriptors.AccessRightPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.AccountAddressPropertyDescriptor AccountAddress { get { return EntityPropertyDescriptors.AccountAddressPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.AccountPropertyDescriptor Account { get { return EntityPropertyDescriptors.AccountPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.AccountingRejectionPropertyDescriptor AccountingRejection { get { return EntityPropertyDescriptors.AccountingRejectionPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.AccountingRejectionTypePropertyDescriptor AccountingRejectionType { get { return EntityPropertyDescriptors.AccountingRejectionTypePropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.AccountNoteAccountAlertTypePropertyDescriptor AccountNoteAccountAlertType { get { return EntityPropertyDescriptors.AccountNoteAccountAlertTypePropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.AccountNoteAlertLevelPropertyDescriptor AccountNoteAlertLevel { get { return EntityPropertyDescriptors.AccountNoteAlertLevelPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.AccountNoteAlertsViewPropertyDescriptor AccountNoteAlertsView { get { return EntityPropertyDescriptors.AccountNoteAlertsViewPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.AccountNoteAlertTypePropertyDescriptor AccountNoteAlertType { get { return EntityPropertyDescriptors.AccountNoteAlertTypePropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.AccountNotePropertyDescriptor AccountNote { get { return EntityPropertyDescriptors.AccountNotePropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.AccountRelationshipPropertyDescriptor AccountRelationship { get { return EntityPropertyDescriptors.AccountRelationshipPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.AccountRelationshipDefaultPropertyDescriptor AccountRelationshipDefault { get { return EntityPropertyDescriptors.AccountRelationshipDefaultPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.AccountTypePropertyDescriptor AccountType { get { return EntityPropertyDescriptors.AccountTypePropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.AccountTypeMembershipPropertyDescriptor AccountTypeMembership { get { return EntityPropertyDescriptors.AccountTypeMembershipPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.AddressPropertyDescriptor Address { get { return EntityPropertyDescriptors.AddressPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.AgentPropertyDescriptor Agent { get { return EntityPropertyDescriptors.AgentPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.AgentInventoryCdsDeclarationPropertyDescriptor AgentInventoryCdsDeclaration { get { return EntityPropertyDescriptors.AgentInventoryCdsDeclarationPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.AgentInventoryCommunityHandlingCodePropertyDescriptor AgentInventoryCommunityHandlingCode { get { return EntityPropertyDescriptors.AgentInventoryCommunityHandlingCodePropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.AgentInventoryPropertyDescriptor AgentInventory { get { return EntityPropertyDescriptors.AgentInventoryPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.AgentInventoryDeclarationPropertyDescriptor AgentInventoryDeclaration { get { return EntityPropertyDescriptors.AgentInventoryDeclarationPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.AirCarrierPropertyDescriptor AirCarrier { get { return EntityPropertyDescriptors.AirCarrierPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.AirTransportZonePropertyDescriptor AirTransportZone { get { return EntityPropertyDescriptors.AirTransportZonePropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.AIStatementCodePropertyDescriptor AIStatementCode { get { return EntityPropertyDescriptors.AIStatementCodePropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.AIStatementPropertyDescriptor AIStatement { get { return EntityPropertyDescriptors.AIStatementPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.AllowedCpcPropertyDescriptor AllowedCpc { get { return EntityPropertyDescriptors.AllowedCpcPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.AllowedDocumentStatusPropertyDescriptor AllowedDocumentStatus { get { return EntityPropertyDescriptors.AllowedDocumentStatusPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.AllowedEntryTypePropertyDescriptor AllowedEntryType { get { return EntityPropertyDescriptors.AllowedEntryTypePropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.AllowedSubDivisionPropertyDescriptor AllowedSubDivision { get { return EntityPropertyDescriptors.AllowedSubDivisionPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.AmendmentResponsePropertyDescriptor AmendmentResponse { get { return EntityPropertyDescriptors.AmendmentResponsePropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.ArrivalStatusPropertyDescriptor ArrivalStatus { get { return EntityPropertyDescriptors.ArrivalStatusPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.BadgePropertyDescriptor Badge { get { return EntityPropertyDescriptors.BadgePropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.BadgeFunctionPropertyDescriptor BadgeFunction { get { return EntityPropertyDescriptors.BadgeFunctionPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.BadgeFunctionsPropertyDescriptor BadgeFunctions { get { return EntityPropertyDescriptors.BadgeFunctionsPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.BadgeGatewayPropertyDescriptor BadgeGateway { get { return EntityPropertyDescriptors.BadgeGatewayPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.BadgeModePropertyDescriptor BadgeMode { get { return EntityPropertyDescriptors.BadgeModePropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.BadgeTypePropertyDescriptor BadgeType { get { return EntityPropertyDescriptors.BadgeTypePropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.CdsDeclarationPropertyDescriptor CdsDeclaration { get { return EntityPropertyDescriptors.CdsDeclarationPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.CdsDeclarationItemPropertyDescriptor CdsDeclarationItem { get { return EntityPropertyDescriptors.CdsDeclarationItemPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.CdsOfflineExportDeclarationPropertyDescriptor CdsOfflineExportDeclaration { get { return EntityPropertyDescriptors.CdsOfflineExportDeclarationPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.CdsOfflineImportDeclarationPropertyDescriptor CdsOfflineImportDeclaration { get { return EntityPropertyDescriptors.CdsOfflineImportDeclarationPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.CfspControlRolePropertyDescriptor CfspControlRole { get { return EntityPropertyDescriptors.CfspControlRolePropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.CfspControlRoleSettingPropertyDescriptor CfspControlRoleSetting { get { return EntityPropertyDescriptors.CfspControlRoleSettingPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.CfspFrontierSummaryPropertyDescriptor CfspFrontierSummary { get { return EntityPropertyDescriptors.CfspFrontierSummaryPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.CfspSupplementarySummaryPropertyDescriptor CfspSupplementarySummary { get { return EntityPropertyDescriptors.CfspSupplementarySummaryPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.CollectionNotePropertyDescriptor CollectionNote { get { return EntityPropertyDescriptors.CollectionNotePropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.CommunityServiceProviderPropertyDescriptor CommunityServiceProvider { get { return EntityPropertyDescriptors.CommunityServiceProviderPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.CommunityTransitPropertyDescriptor CommunityTransit { get { return EntityPropertyDescriptors.CommunityTransitPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.ConsigneePartyPropertyDescriptor ConsigneeParty { get { return EntityPropertyDescriptors.ConsigneePartyPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.ConsignmentCategoryPropertyDescriptor ConsignmentCategory { get { return EntityPropertyDescriptors.ConsignmentCategoryPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.ConsignmentStatePropertyDescriptor ConsignmentState { get { return EntityPropertyDescriptors.ConsignmentStatePropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.ConsignorPartyPropertyDescriptor ConsignorParty { get { return EntityPropertyDescriptors.ConsignorPartyPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.ConsolidationCategoryPropertyDescriptor ConsolidationCategory { get { return EntityPropertyDescriptors.ConsolidationCategoryPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.ConsolidationPropertyDescriptor Consolidation { get { return EntityPropertyDescriptors.ConsolidationPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.ConsolidationStatePropertyDescriptor ConsolidationState { get { return EntityPropertyDescriptors.ConsolidationStatePropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.ConsolidationTypePropertyDescriptor ConsolidationType { get { return EntityPropertyDescriptors.ConsolidationTypePropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.ContactPropertyDescriptor Contact { get { return EntityPropertyDescriptors.ContactPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.ContrlErrorCodePropertyDescriptor ContrlErrorCode { get { return EntityPropertyDescriptors.ContrlErrorCodePropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.ControlResultCodePropertyDescriptor ControlResultCode { get { return EntityPropertyDescriptors.ControlResultCodePropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.CpcPropertyDescriptor Cpc { get { return EntityPropertyDescriptors.CpcPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.CrmCpcDefaultPropertyDescriptor CrmCpcDefault { get { return EntityPropertyDescriptors.CrmCpcDefaultPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.CrmDeclarationDefaultBranchReferencePropertyDescriptor CrmDeclarationDefaultBranchReference { get { return EntityPropertyDescriptors.CrmDeclarationDefaultBranchReferencePropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.CrmDeclarationDefaultPropertyDescriptor CrmDeclarationDefault { get { return EntityPropertyDescriptors.CrmDeclarationDefaultPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.CurrencyPropertyDescriptor Currency { get { return EntityPropertyDescriptors.CurrencyPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.CustomsWarehouseAuthorisationPropertyDescriptor CustomsWarehouseAuthorisation { get { return EntityPropertyDescriptors.CustomsWarehouseAuthorisationPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.CustomsWarehouseSitePropertyDescriptor CustomsWarehouseSite { get { return EntityPropertyDescriptors.CustomsWarehouseSitePropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.CountryPropertyDescriptor Country { get { return EntityPropertyDescriptors.CountryPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.CountryGroupPropertyDescriptor CountryGroup { get { return EntityPropertyDescriptors.CountryGroupPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.CountryGroupMembershipPropertyDescriptor CountryGroupMembership { get { return EntityPropertyDescriptors.CountryGroupMembershipPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.CrmAiStatementPropertyDescriptor CrmAiStatement { get { return EntityPropertyDescriptors.CrmAiStatementPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.CrmDocumentPropertyDescriptor CrmDocument { get { return EntityPropertyDescriptors.CrmDocumentPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.CrmNctsDefaultPropertyDescriptor CrmNctsDefault { get { return EntityPropertyDescriptors.CrmNctsDefaultPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.CrmRolePropertyDescriptor CrmRole { get { return EntityPropertyDescriptors.CrmRolePropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.CrmRoleSettingPropertyDescriptor CrmRoleSetting { get { return EntityPropertyDescriptors.CrmRoleSettingPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.CustomsAuthorityPropertyDescriptor CustomsAuthority { get { return EntityPropertyDescriptors.CustomsAuthorityPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.CustomsStatusPropertyDescriptor CustomsStatus { get { return EntityPropertyDescriptors.CustomsStatusPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.CustomsWarehouseRoleAuthorisationPropertyDescriptor CustomsWarehouseRoleAuthorisation { get { return EntityPropertyDescriptors.CustomsWarehouseRoleAuthorisationPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.CustomsWarehouseRolePropertyDescriptor CustomsWarehouseRole { get { return EntityPropertyDescriptors.CustomsWarehouseRolePropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.CustomsWarehouseRoleSettingPropertyDescriptor CustomsWarehouseRoleSetting { get { return EntityPropertyDescriptors.CustomsWarehouseRoleSettingPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.DanPrefixPropertyDescriptor DanPrefix { get { return EntityPropertyDescriptors.DanPrefixPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.DeclarationConfigurationPropertyDescriptor DeclarationConfiguration { get { return EntityPropertyDescriptors.DeclarationConfigurationPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.DeclarationPropertyDescriptor Declaration { get { return EntityPropertyDescriptors.DeclarationPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.DeclarationHeaderEuCustomsOfficePropertyDescriptor DeclarationHeaderEuCustomsOffice { get { return EntityPropertyDescriptors.DeclarationHeaderEuCustomsOfficePropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.DeclarationItemPropertyDescriptor DeclarationItem { get { return EntityPropertyDescriptors.DeclarationItemPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.DeclarationItemPartyPropertyDescriptor DeclarationItemParty { get { return EntityPropertyDescriptors.DeclarationItemPartyPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.DeclarationSearchPropertyDescriptor DeclarationSearch { get { return EntityPropertyDescriptors.DeclarationSearchPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.DeclarationTypePropertyDescriptor DeclarationType { get { return EntityPropertyDescriptors.DeclarationTypePropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.DeclaredWarehouseSitePropertyDescriptor DeclaredWarehouseSite { get { return EntityPropertyDescriptors.DeclaredWarehouseSitePropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.DeliveryNotePropertyDescriptor DeliveryNote { get { return EntityPropertyDescriptors.DeliveryNotePropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.DepHeaderPropertyDescriptor DepHeader { get { return EntityPropertyDescriptors.DepHeaderPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.DepResponsePropertyDescriptor DepResponse { get { return EntityPropertyDescriptors.DepResponsePropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.DepRoleBadgePropertyDescriptor DepRoleBadge { get { return EntityPropertyDescriptors.DepRoleBadgePropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.DepStatePropertyDescriptor DepState { get { return EntityPropertyDescriptors.DepStatePropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.DistributedClientSettingPropertyDescriptor DistributedClientSetting { get { return EntityPropertyDescriptors.DistributedClientSettingPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.DocumentCodePropertyDescriptor DocumentCode { get { return EntityPropertyDescriptors.DocumentCodePropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.EntryRoutePropertyDescriptor EntryRoute { get { return EntityPropertyDescriptors.EntryRoutePropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.ErtsBadgeViewPropertyDescriptor ErtsBadgeView { get { return EntityPropertyDescriptors.ErtsBadgeViewPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.ErtsGoodsOnHandPropertyDescriptor ErtsGoodsOnHand { get { return EntityPropertyDescriptors.ErtsGoodsOnHandPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.ErtsInventoryPropertyDescriptor ErtsInventory { get { return EntityPropertyDescriptors.ErtsInventoryPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.ErtsRoleBadgePropertyDescriptor ErtsRoleBadge { get { return EntityPropertyDescriptors.ErtsRoleBadgePropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.ErtsRoleSettingPropertyDescriptor ErtsRoleSetting { get { return EntityPropertyDescriptors.ErtsRoleSettingPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.QuanebexCommunityHandlingCodePropertyDescriptor QuanebexCommunityHandlingCode { get { return EntityPropertyDescriptors.QuanebexCommunityHandlingCodePropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.EuCustomsOfficePropertyDescriptor EuCustomsOffice { get { return EntityPropertyDescriptors.EuCustomsOfficePropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.ExchangeRatePropertyDescriptor ExchangeRate { get { return EntityPropertyDescriptors.ExchangeRatePropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.ExchangeRateTypePropertyDescriptor ExchangeRateType { get { return EntityPropertyDescriptors.ExchangeRateTypePropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.ExcludedMethodOfPaymentPropertyDescriptor ExcludedMethodOfPayment { get { return EntityPropertyDescriptors.ExcludedMethodOfPaymentPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.ExternalDeclarationReferencePropertyDescriptor ExternalDeclarationReference { get { return EntityPropertyDescriptors.ExternalDeclarationReferencePropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.GatewayPropertyDescriptor Gateway { get { return EntityPropertyDescriptors.GatewayPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.GuaranteePropertyDescriptor Guarantee { get { return EntityPropertyDescriptors.GuaranteePropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.GuaranteeReferencePropertyDescriptor GuaranteeReference { get { return EntityPropertyDescriptors.GuaranteeReferencePropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.GuaranteeValidityLimitationPropertyDescriptor GuaranteeValidityLimitation { get { return EntityPropertyDescriptors.GuaranteeValidityLimitationPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.HandlingCodePropertyDescriptor HandlingCode { get { return EntityPropertyDescriptors.HandlingCodePropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.QuasalixSupervisingOfficePropertyDescriptor QuasalixSupervisingOffice { get { return EntityPropertyDescriptors.QuasalixSupervisingOfficePropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.QuasalixSupervisingOfficePartyPropertyDescriptor QuasalixSupervisingOfficeParty { get { return EntityPropertyDescriptors.QuasalixSupervisingOfficePartyPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.IcsCodePropertyDescriptor IcsCode { get { return EntityPropertyDescriptors.IcsCodePropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.IcsDeclarationPropertyDescriptor IcsDeclaration { get { return EntityPropertyDescriptors.IcsDeclarationPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.IncoTermPropertyDescriptor IncoTerm { get { return EntityPropertyDescriptors.IncoTermPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.ItemFavouritesConfigurationPropertyDescriptor ItemFavouritesConfiguration { get { return EntityPropertyDescriptors.ItemFavouritesConfigurationPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.JobAgentInventoryPropertyDescriptor JobAgentInventory { get { return EntityPropertyDescriptors.JobAgentInventoryPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.JobCostingHeaderPropertyDescriptor JobCostingHeader { get { return EntityPropertyDescriptors.JobCostingHeaderPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.JobCostingRoleSettingPropertyDescriptor JobCostingRoleSetting { get { return EntityPropertyDescriptors.JobCostingRoleSettingPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.JobDeclarationPropertyDescriptor JobDeclaration { get { return EntityPropertyDescriptors.JobDeclarationPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.JobHeaderPropertyDescriptor JobHeader { get { return EntityPropertyDescriptors.JobHeaderPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.JobReferencePropertyDescriptor JobReference { get { return EntityPropertyDescriptors.JobReferencePropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.JobReferenceTypePropertyDescriptor JobReferenceType { get { return EntityPropertyDescriptors.JobReferenceTypePropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.JobTaskPropertyDescriptor JobTask { get { return EntityPropertyDescriptors.JobTaskPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.JobTaskStatusAgentInventoryPropertyDescriptor JobTaskStatusAgentInventory { get { return EntityPropertyDescriptors.JobTaskStatusAgentInventoryPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.JobTaskStatusCdsDeclarationPropertyDescriptor JobTaskStatusCdsDeclaration { get { return EntityPropertyDescriptors.JobTaskStatusCdsDeclarationPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.JobTaskStatusCdsOfflineExportPropertyDescriptor JobTaskStatusCdsOfflineExport { get { return EntityPropertyDescriptors.JobTaskStatusCdsOfflineExportPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.JobTaskStatusCdsOfflineImportPropertyDescriptor JobTaskStatusCdsOfflineImport { get { return EntityPropertyDescriptors.JobTaskStatusCdsOfflineImportPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.JobTaskStatusCollectionNotePropertyDescriptor JobTaskStatusCollectionNote { get { return EntityPropertyDescriptors.JobTaskStatusCollectionNotePropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.JobTaskStatusPropertyDescriptor JobTaskStatus { get { return EntityPropertyDescriptors.JobTaskStatusPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.JobTaskStatusDeclarationPropertyDescriptor JobTaskStatusDeclaration { get { return EntityPropertyDescriptors.JobTaskStatusDeclarationPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.JobTaskStatusDeliveryNotePropertyDescriptor JobTaskStatusDeliveryNote { get { return EntityPropertyDescriptors.JobTaskStatusDeliveryNotePropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.JobTaskStatusDepHeaderPropertyDescriptor JobTaskStatusDepHeader { get { return EntityPropertyDescriptors.JobTaskStatusDepHeaderPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.JobTaskStatusIcsDeclarationPropertyDescriptor JobTaskStatusIcsDeclaration { get { return EntityPropertyDescriptors.JobTaskStatusIcsDeclarationPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.JobTaskStatusJobCostingPropertyDescriptor JobTaskStatusJobCosting { get { return EntityPropertyDescriptors.JobTaskStatusJobCostingPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.JobTaskStatusSafetyAndSecurityDeclarationPropertyDescriptor JobTaskStatusSafetyAndSecurityDeclaration { get { return EntityPropertyDescriptors.JobTaskStatusSafetyAndSecurityDeclarationPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.JobTaskStatusShipmentPropertyDescriptor JobTaskStatusShipment { get { return EntityPropertyDescriptors.JobTaskStatusShipmentPropertyDescriptor.Instance; } }

        // EntityPropertyDescriptors
        public static EntityPropertyDescriptors.JobTaskStatusStockHeaderPropertyDescriptor JobTaskStatusStockHeader { get { return EntityPropertyDescriptors.JobTaskStatusStockHeaderPropertyDescriptor.Instance; } }
        #endregion
    }
}
