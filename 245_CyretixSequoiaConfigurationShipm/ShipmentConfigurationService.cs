/*
 * Service endpoint that saves and reads the enterprise-level shipment configuration. Both calls go
 * to an injected data provider. Saving copies the request DTO's four fields into a new
 * `ShipmentConfigurationData` and hands it to the provider. Reading asks the provider for the
 * stored data and turns it into a DTO through the `ToDto` extension. The logger is static and
 * shared by all instances.
 */
using System;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Configuration.DataProviders;
using CYRETIX.Sequoia.Configuration.Shipment.Model;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.ServiceContracts;

namespace CYRETIX.Sequoia.Configuration.Shipment
{
    public class ShipmentConfigurationService: IShipmentConfigurationService
    {
        #region [Objects]

        private readonly IShipmentConfigurationDataProvider m_DataProvider;
        /// <summary>
        /// Inside this static initializer the current method belongs to this class, so the logger
        /// is named after `ShipmentConfigurationService`.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        #endregion

        #region [Constructor]

        public ShipmentConfigurationService(IShipmentConfigurationDataProvider dataProvider)
        {
            m_DataProvider = dataProvider;
        }

        #endregion

        #region [API Methods]

        /// <summary>
        /// Returns an empty response when the save succeeds. Any failure is logged and then
        /// rethrown to the caller.
        /// </summary>
        public SaveEnterpriseConfigurationResponse SaveEnterpriseConfiguration(SaveEnterpriseConfigurationRequest request)
        {
            try
            {
                Logger.Debug(x => x.Message("Processing Request to Save Shipment Enterprise Configuration for ID[{0}]", new object[]
                                                                                                                             {
                                                                                                                                 request.ShipmentEnterpriseConfigurationDto.ShipmentEnterpriseConfigurationId
                                                                                                                             }));
                // The fields are copied one by one here rather than through the mapping
                // extensions. Any field added to the DTO must also be added to this initializer,
                // or it will not be saved.
                m_DataProvider.SaveEnterpriseConfiguration(new ShipmentConfigurationData()
                                                               {
                                                                   EnterpriseConfigurationId = request.ShipmentEnterpriseConfigurationDto.ShipmentEnterpriseConfigurationId,
                                                                   LengthOfJobReference = request.ShipmentEnterpriseConfigurationDto.LengthOfJobReference,
                                                                   PaddingCharacter = request.ShipmentEnterpriseConfigurationDto.PaddingCharacter,
                                                                   DefaultJobReferenceAsHouseReference = request.ShipmentEnterpriseConfigurationDto.DefaultJobReferenceAsHouseReference
                                                               });

                return new SaveEnterpriseConfigurationResponse();
            }
            catch(Exception ex)
            {
                Logger.Error(x => x.Message("Exception occurred when trying to save shipment enterprise configuration").Exception(ex));
                // A bare `throw` rethrows the exception with its original stack trace. A missing
                // `ShipmentEnterpriseConfigurationDto` on the request ends up here too, as a
                // null-reference exception.
                throw;
            }
         }

        /// <summary>
        /// Unlike the save, this method has no try/catch, so provider exceptions reach the caller
        /// without being logged here.
        /// </summary>
        public GetEnterpriseConfigurationResponse GetEnterpriseConfiguration(GetEnterpriseConfigurationRequest request)
        {
            var response = new GetEnterpriseConfigurationResponse();

            Logger.Debug(x => x.Message("Processing request to retrieve Enterprise level Shipment configuration. Calling Data Provider"));

            var configurationData = m_DataProvider.GetEnterpriseConfiguration();
            // If nothing is stored, the response is returned with
            // `ShipmentEnterpriseConfiguration` left unset rather than as an error.
            if(configurationData == null) return response;

            var configuration = configurationData.ToDto();
            response.ShipmentEnterpriseConfiguration = configuration;
            
            return response;
        }

        #endregion
    }
}
