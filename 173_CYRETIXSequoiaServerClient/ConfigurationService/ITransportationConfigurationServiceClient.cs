using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Server.Client.ConfigurationService
{
    /// <summary>
    /// Interface for the Transportation Configuration Service
    /// </summary>
    public interface ITransportationConfigurationServiceClient : IServiceClient
    {
        /// <summary>
        /// Saves the Enterprise Trading Conditions. This will update or create the existing configuration note.
        /// </summary>
        /// <param name="content">The HTML trading terms and conditions</param>
        /// <param name="tradingConditionsTypeCode">Trading Condition Type</param>
        void SaveTradingConditions(string content, TradingConditionsType tradingConditionsTypeCode);

        /// <summary>
        /// Gets the Enterprise Trading Conditions.
        /// </summary>
        /// <param name="tradingConditionsTypeCode">Trading Condition Type</param>
        /// <returns>The HTML trading terms and conditions</returns>
        string GetTradingConditions(TradingConditionsType tradingConditionsTypeCode);

        /// <summary>
        /// Saves the Collection Note Details and Default Template data
        /// </summary>
        /// <param name="siteId">The site ID to save the details against</param>
        /// <param name="configuration">The <see cref="ICollectionNoteConfiguration"/> containing the collection note and template data to save</param>
        void SaveCollectionNoteDetails(IEntityIdentifier siteId, ICollectionNoteConfiguration configuration);

        /// <summary>
        /// Gets the Collection Note and Template details for a specified site
        /// </summary>
        /// <param name="siteId">The site ID to save the details against</param>
        /// <returns>A <see cref="ICollectionNoteConfiguration"/> containing the collection note and template data</returns>
        ICollectionNoteConfiguration GetCollectionNoteConfiguration(IEntityIdentifier siteId);

        /// <summary>
        /// Saves the Delivery Note Details and Default Template data
        /// </summary>
        /// <param name="siteId">The site ID to save the details against</param>
        /// <param name="configuration">The <see cref="IDeliveryNoteConfiguration"/> containing the delivery note and template data to save</param>
        void SaveDeliveryNoteDetails(IEntityIdentifier siteId, IDeliveryNoteConfiguration configuration);

        /// <summary>
        /// Gets the Delivery Note and Template details for a specified site
        /// </summary>
        /// <param name="siteId">The site ID to save the details against</param>
        /// <returns>A <see cref="IDeliveryNoteConfiguration"/> containing the collection note and template data</returns>
        IDeliveryNoteConfiguration GetDeliveryNoteConfiguration(IEntityIdentifier siteId);

        /// <summary>
        /// Saves the Enterprise Air Waybill Configuration
        /// </summary>
        /// <param name="configuration">The <see cref="IEnterpriseAirWaybillConfiguration"/> containing the required data</param>
        void SaveEnterpriseAirWaybillConfiguration(IEnterpriseAirWaybillConfiguration configuration);

        /// <summary>
        /// Retrieves the existing Enterprise Air Waybill Configuration data
        /// </summary>
        /// <returns>A <see cref="IEnterpriseAirWaybillConfiguration"/> containing the required data</returns>
        IEnterpriseAirWaybillConfiguration GetEnterpriseAirWaybillConfiguration();

        /// <summary>
        /// Saves the Site Air Waybill Configuration
        /// </summary>
        /// <param name="configuration">The <see cref="ISiteAirWaybillConfiguration"/> containing the required data</param>
        void SaveSiteAirWaybillConfiguration(ISiteAirWaybillConfiguration configuration);

        /// <summary>
        /// Retrieves the existing Site Air Waybill Configuration data
        /// </summary>
        /// <param name="siteId">Identifier for the site</param>
        /// <returns>A <see cref="ISiteAirWaybillConfiguration"/> containing the required data</returns>
        ISiteAirWaybillConfiguration GetSiteAirWaybillConfiguration(IEntityIdentifier siteId);

        /// <summary>
        /// Saves the Consignment Security Declaration Configuration data
        /// </summary>
        /// <param name="consignmentSecurityDeclarationConfiguration">The <see cref="IConsignmentSecurityDeclarationConfiguration"/> containing the required data</param>
        void SaveConsignmentSecurityDeclarationConfiguration(IConsignmentSecurityDeclarationConfiguration consignmentSecurityDeclarationConfiguration);

        /// <summary>
        /// Gets the Consignment Security Declaration Configuration data
        /// </summary>
        /// <returns>A <see cref="IConsignmentSecurityDeclarationConfiguration"/> containing the required data</returns>
        IConsignmentSecurityDeclarationConfiguration GetConsignmentSecurityDeclarationConfiguration(IEntityIdentifier siteIdentifier);

        /// <summary>
        /// Saves Enterprise Barcode Label Configuration
        /// </summary>
        /// <param name="recordToSave">The <see cref="IBarcodeLabelConfiguration"/> containing the required data</param>
        void SaveEnterpriseBarcodeLabelConfiguration(IBarcodeLabelConfiguration recordToSave);

        /// <summary>
        /// Gets Enterprise Barcode Label Configuration
        /// </summary>
        /// <returns>A <see cref="IBarcodeLabelConfiguration"/> containing the required data</returns>
        IBarcodeLabelConfiguration GetEnterpriseBarcodeLabelConfiguration();

        /// <summary>
        /// Returns the Enterprise Ocean Documentation Configuration
        /// </summary>
        /// <returns></returns>
        IEnterpriseOceanDocumentationConfiguration GetEnterpriseOceanDocumentationConfiguration();

        /// <summary>
        /// Saves the Enterprise Ocean Documentation Configuration
        /// </summary>
        void SaveEnterpriseOceanDocumentationConfiguration(IEnterpriseOceanDocumentationConfiguration configuration);

        /// <summary>
        /// Returns the Site Ocean Documentation Configuration
        /// </summary>
        /// <param name="siteId">The site to retrieve the configuration for</param>

        /// <returns></returns>
        ISiteOceanDocumentationConfiguration GetSiteOceanDocumentationConfiguration(IEntityIdentifier siteId);

        /// <summary>
        /// Saves the Site Ocean Documentation Configuration.
        /// Will override enterprise defaults to ensure consistent labelling.
        /// </summary>
        /// <param name="configuration">The Site Ocean Documentation Configuration to be saved</param>
        void SaveSiteOceanDocumentationConfiguration(ISiteOceanDocumentationConfiguration configuration);
    }
}
