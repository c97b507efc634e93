/*
 * Declares the WCF contract for transportation settings: trading conditions, collection and
 * delivery notes, air waybills, consignment security declarations, barcode labels and ocean
 * documentation. Most areas come as a save-and-get pair, some split into enterprise and site
 * levels. Every operation allows a caller-flowed transaction, and none declares a fault contract.
 */
namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.ServiceContracts
{
    using System.ServiceModel;

    using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.DataContracts;

    [ServiceContract]
    public interface ITransportationConfigurationService
    {
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        SaveTradingConditionsResponse SaveTradingConditions(SaveTradingConditionsRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetTradingConditionsResponse GetTradingConditions(GetTradingConditionsRequest request);

        /// <summary>
        /// Saving takes SaveCollectionNoteDetailsRequest while reading returns
        /// GetCollectionNoteConfigurationResponse, so the written and read shapes are separate data
        /// contracts; delivery notes below follow the same split.
        /// </summary>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        SaveCollectionNoteDetailsResponse SaveCollectionNoteDetails(SaveCollectionNoteDetailsRequest resuest);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetCollectionNoteConfigurationResponse GetCollectionNoteConfiguration(GetCollectionNoteConfigurationRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        SaveDeliveryNoteDetailsResponse SaveDeliveryNoteDetails(SaveDeliveryNoteDetailsRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetDeliveryNoteConfigurationResponse GetDeliveryNoteConfiguration(GetDeliveryNoteConfigurationRequest request);

        /// <summary>
        /// Enterprise and site air waybill settings have their own operations and request types, so
        /// a client that needs both levels must call both.
        /// </summary>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        SaveEnterpriseAirWaybillConfigurationResponse SaveEnterpriseAirWaybillConfiguration(SaveEnterpriseAirWaybillConfigurationRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetEnterpriseAirWaybillConfigurationResponse GetEnterpriseAirWaybillConfiguration(GetEnterpriseAirWaybillConfigurationRequest request);
        
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        SaveSiteAirWaybillConfigurationResponse SaveSiteAirWaybillConfiguration(SaveSiteAirWaybillConfigurationRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetSiteAirWaybillConfigurationResponse GetSiteAirWaybillConfiguration(GetSiteAirWaybillConfigurationRequest request);

        /// <summary>
        /// Unlike the air waybill and ocean documentation areas, this area has a single save and
        /// only a site-level get, with no enterprise-level get.
        /// </summary>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        SaveConsignmentSecurityDeclarationConfigurationResponse SaveConsignmentSecurityDeclarationConfiguration(
            SaveConsignmentSecurityDeclarationConfigurationRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetConsignmentSecurityDeclarationSiteConfigurationResponse GetConsignmentSecurityDeclarationSiteConfiguration(
            GetConsignmentSecurityDeclarationSiteConfigurationRequest request);

        /// <summary>
        /// Barcode label settings exist only at enterprise level in this contract; no site-level
        /// pair is declared.
        /// </summary>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        SaveEnterpriseBarcodeLabelConfigurationResponse SaveEnterpriseBarcodeLabelConfiguration(
            SaveEnterpriseBarcodeLabelConfigurationRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetEnterpriseBarcodeLabelConfigurationResponse GetEnterpriseBarcodeLabelConfiguration(
            GetEnterpriseBarcodeLabelConfigurationRequest request);

        /// <summary>
        /// Here the get comes before the save, unlike the other pairs; declaration order has no
        /// effect on the WCF contract.
        /// </summary>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetEnterpriseOceanDocumentationConfigurationResponse GetEnterpriseOceanDocumentationConfiguration(
            GetEnterpriseOceanDocumentationConfigurationRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        SaveEnterpriseOceanDocumentationConfigurationResponse SaveEnterpriseOceanDocumentationConfiguration(
            SaveEnterpriseOceanDocumentationConfigurationRequest request);

        /// <summary>
        /// This site pair mirrors the enterprise ocean documentation pair above, matching the air
        /// waybill layout of one pair per level.
        /// </summary>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetSiteOceanDocumentationConfigurationResponse GetSiteOceanDocumentationConfiguration(
            GetSiteOceanDocumentationConfigurationRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        SaveSiteOceanDocumentationConfigurationResponse SaveSiteOceanDocumentationConfiguration(
            SaveSiteOceanDocumentationConfigurationRequest request);
    }
}
