/*
 * Declares the data access contract through which the configuration interfaces above are read and
 * written. Trading conditions are keyed by a TradingConditionsType. Collection notes, delivery
 * notes, site air waybills, consignment security declarations and site ocean documentation are
 * keyed by a site id. The enterprise-level settings take no key at all. Collection notes, delivery
 * notes and trading conditions have separate Add and Update calls, so the caller must know whether
 * a record is already stored. Every other kind is written with a single Save call.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Configuration.DataProviders.Domain;

namespace CYRETIX.Sequoia.Configuration.DataProviders
{
    /// <summary>
    /// Reads and saves the transportation configuration: trading conditions, collection and delivery notes, air waybills,
    /// consignment security declarations, barcode labels and ocean documentation
    /// </summary>
    public interface ITransportationDataProvider
    {
        string GetTradingConditions(TradingConditionsType tradingConditionsType);

        /// <summary>
        /// Add and Update take the same arguments, so the type passed here picks which stored
        /// conditions the call refers to.
        /// </summary>
        void AddTradingConditions(string content, TradingConditionsType tradingConditionsType);

        void UpdateTradingConditions(string content, TradingConditionsType tradingConditionsType);

        ICollectionNoteConfigurationData GetCollectionNoteConfigurationData(Guid siteId);

        void AddCollectionNoteDetails(ICollectionNoteConfigurationData configurationData);

        void UpdateCollectionNoteDetails(ICollectionNoteConfigurationData configurationData);

        IDeliveryNoteConfigurationData GetDeliveryNoteConfigurationData(Guid siteId);

        void AddDeliveryNoteDetails(IDeliveryNoteConfigurationData configurationData);

        void UpdateDeliveryNoteDetails(IDeliveryNoteConfigurationData configurationData);

        void SaveEnterpriseAirWaybillConfiguration(IEnterpriseAirWaybillConfigurationData enterpriseAirWaybillConfigurationData);

        /// <summary>
        /// Takes no argument, unlike the per-site getters, so it reads the single enterprise-level
        /// air waybill record.
        /// </summary>
        IEnterpriseAirWaybillConfigurationData GetEnterpriseAirWaybillConfiguration();

        void SaveSiteAirWaybillConfiguration(ISiteAirWaybillConfigurationData siteAirWaybillConfigurationData);

        ISiteAirWaybillConfigurationData GetSiteAirWaybillConfiguration(Guid siteId);

        void SaveConsignmentSecurityDeclarationConfiguration(IConsignmentSecurityDeclarationConfigurationData consignmentSecurityDeclaration);

        IConsignmentSecurityDeclarationConfigurationData GetConsignmentSecurityDeclarationConfigurationData(Guid siteId);

        IEnterpriseBarcodeLabelConfigurationData GetEnterpriseBarcodeLabelConfiguration();

        void SaveEnterpriseBarcodeLabelConfiguration(IEnterpriseBarcodeLabelConfigurationData enterpriseBarcodeLabelConfigurationData);

        IEnterpriseOceanDocumentationConfigurationData GetEnterpriseOceanDocumentationConfiguration();

        void SaveEnterpriseOceanDocumentationConfiguration(IEnterpriseOceanDocumentationConfigurationData dataToSave);

        ISiteOceanDocumentationConfigurationData GetSiteOceanDocumentationConfiguration(Guid siteId);

        void SaveSiteOceanDocumentationConfiguration(ISiteOceanDocumentationConfigurationData dataToSave);
    }
}
