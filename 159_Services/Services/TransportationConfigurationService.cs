/*
 * Exposes transportation configuration as WCF service operations: trading conditions, collection
 * and delivery note settings, air waybill settings, consignment security declaration settings,
 * barcode label settings and ocean documentation settings. Each operation logs the request, maps
 * between contract DTOs and data objects, and makes its reads and writes through the injected data
 * provider before returning a response. Some saves first read the stored record to choose between
 * add and update. Others pass a freshly mapped object to a single Save call on the provider. Get
 * operations leave the configuration in the response null when nothing is stored. The three
 * injected collaborators are read-only after construction, and most operations request a
 * transaction scope, but the ocean documentation ones do not.
 */
using System.Reflection;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.ConfigurationService.Model;
using CYRETIX.Sequoia.Configuration.DataProviders;
using CYRETIX.Sequoia.Configuration.DataProviders.Domain;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.DataContracts;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.ConfigurationService.Services
{
    /// <summary>
    /// Transportation related services (including export documentation)
    /// </summary>
    public class TransportationConfigurationService : ITransportationConfigurationService
    {
        /// <summary>
        /// One static logger is shared by all instances; GetCurrentMethod().DeclaringType inside a
        /// static field initializer resolves to this class, so log entries are tagged with this
        /// type.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Every read and write in this class goes through this provider; the service itself keeps
        /// no configuration state between calls.
        /// </summary>
        private readonly ITransportationDataProvider m_DataProvider;
        /// <summary>
        /// Used to turn identifier DTOs into domain identifiers, to map barcode label DTOs, and to
        /// create barcode label entities from stored ids.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Only read by the consignment security declaration get, where it is handed to the DTO
        /// mapper.
        /// </summary>
        private readonly ISequoiaEntityLookupService m_LookupService;

        /// <summary>
        /// Initializes a new instance.
        /// </summary>
        /// <param name="dataProvider"></param>
        /// <param name="domainEntitiesProvider"></param>
        /// <param name="lookupService"></param>
        public TransportationConfigurationService(ITransportationDataProvider dataProvider, IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService)
        {
            // No argument is checked here, so a null collaborator only surfaces when an operation
            // that uses it runs.
            m_DataProvider = dataProvider;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_LookupService = lookupService;
        }

        /// <summary>
        /// Save the supplied trading conditions
        /// </summary>
        /// <param name="request"></param>
        [OperationBehavior(TransactionScopeRequired = true)]
        public SaveTradingConditionsResponse SaveTradingConditions(SaveTradingConditionsRequest request)
        {
            // Message building happens inside the lambda, so the format work is only done if the
            // logger actually emits debug output.
            Logger.Debug(x => x.Message("Processing request to save Trading Conditions for [{0}]", request.TradingConditionsType));

            // An entry counts as existing only when the stored text is neither null nor empty, so
            // a type whose stored conditions are an empty string takes the add branch again rather
            // than the update branch.
            if (string.IsNullOrEmpty(m_DataProvider.GetTradingConditions(request.TradingConditionsType)))
            {
                Logger.Debug(x => x.Message("Adding new Trading Conditions for [{0}]", request.TradingConditionsType));
                // The existence read and the write both run inside the transaction scope requested
                // by the attribute on this operation.
                m_DataProvider.AddTradingConditions(request.Content, request.TradingConditionsType);
            }
            else
            {
                Logger.Debug(x => x.Message("Updating existing Trading Conditions for [{0}]", request.TradingConditionsType));
                m_DataProvider.UpdateTradingConditions(request.Content, request.TradingConditionsType);
            }

            // The response carries no data; a completed call with no fault is the only success
            // signal.
            return new SaveTradingConditionsResponse();
        }

        /// <summary>
        /// Gets the requested trading conditions
        /// </summary>
        /// <param name="request"></param>
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetTradingConditionsResponse GetTradingConditions(GetTradingConditionsRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to get Trading Conditions for [{0}]", request.TradingConditionsType));

            // Passes through whatever string the provider returns, which may be null or empty when
            // nothing has been saved for that type.
            return new GetTradingConditionsResponse
                       {
                           TradingConditions = m_DataProvider.GetTradingConditions(request.TradingConditionsType)
                       };
        }

        #region Site Device Configuration

        #region CollectionNote Configuration

        /// <summary>
        /// Adds or updates the details for Collection Note Configuration
        /// </summary>
        /// <param name="request"></param>
        [OperationBehavior(TransactionScopeRequired = true)]
        public SaveCollectionNoteDetailsResponse SaveCollectionNoteDetails(
            SaveCollectionNoteDetailsRequest request)
        {
            Logger.Debug(
                x => x.Message("Processing request to save Collection Note configuration for Site ID [{0}]",
                               request.SiteIdentity.EntityId));

            // Collection note records are keyed by the site's EntityId; the result of this read
            // alone decides between add and update.
            var configuration = m_DataProvider.GetCollectionNoteConfigurationData(request.SiteIdentity.EntityId);

            if (configuration == null)
            {
                Logger.Debug(
                    x => x.Message("Creating new Collection Note configuration for Site ID [{0}]",
                                   request.SiteIdentity.EntityId));

                // A new record is built from the DTO and then stamped with the site id from the
                // request identity, so the request's site wins over any site value the DTO mapping
                // produced.
                var data = request.Configuration.ToDomain();
                data.SiteId = request.SiteIdentity.EntityId;

                m_DataProvider.AddCollectionNoteDetails(data);
            }
            else
            {
                Logger.Debug(
                    x => x.Message("Updating existing Collection Note configuration for Site ID [{0}]",
                                   request.SiteIdentity.EntityId));

                // ValueInjecter copies same-named, same-typed properties from the DTO onto the
                // loaded record, so stored properties with no counterpart on the DTO keep their
                // values. Unlike the add branch, SiteId is not set explicitly here.
                configuration.InjectFrom(request.Configuration);
                m_DataProvider.UpdateCollectionNoteDetails(configuration);
            }

            return new SaveCollectionNoteDetailsResponse();
        }

        /// <summary>
        /// Gets the details for CollectionNote Configuration
        /// </summary>
        /// <param name="request"></param>
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetCollectionNoteConfigurationResponse GetCollectionNoteConfiguration(
            GetCollectionNoteConfigurationRequest request)
        {
            Logger.Debug(
                x => x.Message("Processing request to get Collection Note configuration for Site ID [{0}]",
                               request.SiteIdentity.EntityId));

            var entity =
                m_DataProvider.GetCollectionNoteConfigurationData(request.SiteIdentity.EntityId);

            // Stays null when the site has no record, so the caller gets a response with a null
            // configuration instead of a fault.
            CollectionNoteConfigurationDto dto = null;

            if (entity != null)
            {
                dto = entity.ToDto();
            }

            return new GetCollectionNoteConfigurationResponse()
                       {
                           CollectionNoteConfiguration = dto
                       };
        }

        #endregion


        #region DeliveryNote Configuration

        /// <summary>
        /// Adds or updates the details for Delivery Note Configuration
        /// </summary>
        /// <param name="request"></param>
        [OperationBehavior(TransactionScopeRequired = true)]
        public SaveDeliveryNoteDetailsResponse SaveDeliveryNoteDetails(
            SaveDeliveryNoteDetailsRequest request)
        {
            Logger.Debug(
                x => x.Message("Processing request to save Delivery Note configuration for Site ID [{0}]",
                               request.SiteIdentity.EntityId));

            // Same add-or-update pattern as the collection note save, against the delivery note
            // store and keyed by the site's EntityId.
            var configuration = m_DataProvider.GetDeliveryNoteConfigurationData(request.SiteIdentity.EntityId);

            if (configuration == null)
            {
                Logger.Debug(
                    x => x.Message("Creating new Delivery Note configuration for Site ID [{0}]",
                                   request.SiteIdentity.EntityId));

                // As with collection notes, the request's site identity overrides the site on the
                // mapped record for a new entry.
                var data = request.Configuration.ToDomain();
                data.SiteId = request.SiteIdentity.EntityId;

                m_DataProvider.AddDeliveryNoteDetails(data);
            }
            else
            {
                Logger.Debug(
                    x => x.Message("Updating existing Delivery Note configuration for Site ID [{0}]",
                                   request.SiteIdentity.EntityId));

                // Properties are copied by name and type onto the loaded record; SiteId is not
                // reassigned on update.
                configuration.InjectFrom(request.Configuration);
                m_DataProvider.UpdateDeliveryNoteDetails(configuration);
            }

            return new SaveDeliveryNoteDetailsResponse();
        }

        /// <summary>
        /// Gets the details for Delivery Note Configuration
        /// </summary>
        /// <param name="request"></param>
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetDeliveryNoteConfigurationResponse GetDeliveryNoteConfiguration(
            GetDeliveryNoteConfigurationRequest request)
        {
            Logger.Debug(
                x => x.Message("Processing request to get Delivery Note configuration for Site ID [{0}]",
                               request.SiteIdentity.EntityId));

            var entity =
                m_DataProvider.GetDeliveryNoteConfigurationData(request.SiteIdentity.EntityId);

            // Null when the site has no delivery note record, giving a response with a null
            // configuration.
            DeliveryNoteConfigurationDto dto = null;

            if (entity != null)
            {
                dto = entity.ToDto();
            }

            return new GetDeliveryNoteConfigurationResponse()
                       {
                           DeliveryNoteConfiguration = dto
                       };
        }

        #endregion


        #region AirWaybill Configuration

        /// <summary>
        /// Save the details for the requested AirWaybill Configuration
        /// </summary>
        /// <param name="request"></param>
        [OperationBehavior(TransactionScopeRequired = true)]
        public SaveEnterpriseAirWaybillConfigurationResponse
            SaveEnterpriseAirWaybillConfiguration(SaveEnterpriseAirWaybillConfigurationRequest request)
        {
            Logger.Debug(
                x =>
                x.Message("Processing request to Save Enterprise AirWaybill Configuration. Calling Data Provider"));

            // No existence check is made here; the mapped data goes straight to the provider's
            // Save call, which receives both new and existing configurations.
            var airWaybillConfigurationData =
                request.EnterpriseAirWaybillConfiguration.ToData();

            m_DataProvider.SaveEnterpriseAirWaybillConfiguration(airWaybillConfigurationData);

            return new SaveEnterpriseAirWaybillConfigurationResponse();
        }

        /// <summary>
        /// Gets the details for the requested AirWaybill Configuration
        /// </summary>
        /// <param name="request"></param>
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetEnterpriseAirWaybillConfigurationResponse
            GetEnterpriseAirWaybillConfiguration(GetEnterpriseAirWaybillConfigurationRequest request)
        {
            Logger.Debug(
                x => x.Message("Processing request to Get Enterprise AirWaybill Configuration. Calling Data Provider"));

            // No key is passed, so there is a single enterprise-wide air waybill configuration to
            // read.
            var airWaybillConfigurationData = m_DataProvider.GetEnterpriseAirWaybillConfiguration();
            // A missing configuration yields a null DTO rather than an empty one.
            return new GetEnterpriseAirWaybillConfigurationResponse
                       {
                           EnterpriseAirWaybillConfiguration =
                               airWaybillConfigurationData != null
                                   ? airWaybillConfigurationData.ToDto()
                                   : null
                       };
        }

        /// <summary>
        /// Save the details for the requested Site AirWaybill Configuration
        /// </summary>
        /// <param name="request"></param>
        [OperationBehavior(TransactionScopeRequired = true)]
        public SaveSiteAirWaybillConfigurationResponse SaveSiteAirWaybillConfiguration(
            SaveSiteAirWaybillConfigurationRequest request)
        {
            // The SiteIdentity object itself is formatted into the message, so the log shows its
            // string form rather than an EntityId as the other site operations do.
            Logger.Debug(
                x =>
                x.Message(
                    "Processing request to Save Site AirWaybill Configuration for SiteID: [{0}]. Calling Data Provider",
                    request.SiteAirWaybillConfiguration.SiteIdentity));

            // Like the enterprise save, the mapped site data is handed to one provider Save call
            // with no add-or-update choice made here.
            var siteAirWaybillConfigurationData =
                request.SiteAirWaybillConfiguration.ToData();
            m_DataProvider.SaveSiteAirWaybillConfiguration(siteAirWaybillConfigurationData);

            return new SaveSiteAirWaybillConfigurationResponse();
        }

        /// <summary>
        /// Gets the details for the requested AirWaybill Configuration
        /// </summary>
        /// <param name="request"></param>
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetSiteAirWaybillConfigurationResponse GetSiteAirWaybillConfiguration(
            GetSiteAirWaybillConfigurationRequest request)
        {
            Logger.Debug(
                x =>
                x.Message(
                    "Processing request to Get Site AirWaybill Configuration for SiteID: [{0}]. Calling Data Provider",
                    request.SiteIdentifier.EntityId));

            // The identifier DTO is first converted to a domain identifier through the domain
            // entities provider, and its Id is used as the key. Collection and delivery note
            // lookups pass EntityId directly instead.
            var guId = EntityIdentifierDtoMapper.ToDomain(request.SiteIdentifier, m_DomainEntitiesProvider)
                .Id;

            var siteAirWaybillConfigurationData =
                m_DataProvider.GetSiteAirWaybillConfiguration(guId);

            return new GetSiteAirWaybillConfigurationResponse
                       {
                           SiteAirWaybillConfiguration =
                               siteAirWaybillConfigurationData != null
                                   ? siteAirWaybillConfigurationData.ToDto(m_DomainEntitiesProvider)
                                   : null
                       };
        }

        #endregion
        #region Consignment Security Declaration Configuration

        /// <summary>
        /// Saves the details for the requested Consignment Security Declaration Configuration
        /// </summary>
        /// <param name="request"></param>
        [OperationBehavior(TransactionScopeRequired = true)]
        public SaveConsignmentSecurityDeclarationConfigurationResponse
            SaveConsignmentSecurityDeclarationConfiguration(SaveConsignmentSecurityDeclarationConfigurationRequest request)
        {
            Logger.Debug(
                x =>
                x.Message(
                    "Processing Request to Save Consignment Security Declaration Configuration for ID[{0}]",
                    request.ConsignmentSecurityDeclarationConfiguration.ConsignmentSecurityDeclarationConfigurationDtoId));

            // The configuration id is only used for logging here; the mapped data goes to one Save
            // call that receives both new and existing entries.
            var consignmentSecurityDeclarationConfigurationData = request.ConsignmentSecurityDeclarationConfiguration.ToData();

            m_DataProvider.SaveConsignmentSecurityDeclarationConfiguration(consignmentSecurityDeclarationConfigurationData);

            return new SaveConsignmentSecurityDeclarationConfigurationResponse();
        }

        /// <summary>
        /// Gets the details for the requested Site Consignment Security Declaration Configuration
        /// </summary>
        /// <param name="request"></param>
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetConsignmentSecurityDeclarationSiteConfigurationResponse GetConsignmentSecurityDeclarationSiteConfiguration(
            GetConsignmentSecurityDeclarationSiteConfigurationRequest request)
        {
            Logger.Debug(
                x =>
                x.Message(
                    "Processing request to get Consignment Security Declaration Configuration for Site ID [{0}]",
                    request.SiteIdentifier.EntityId));

            // Keyed directly by the site's EntityId, without converting it through the domain
            // entities provider.
            var data = m_DataProvider.GetConsignmentSecurityDeclarationConfigurationData(request.SiteIdentifier.EntityId);

            ConsignmentSecurityDeclarationConfigurationDto dto = null;

            if (data != null)
            {
                // The only use of the lookup service in this class; it is needed by this mapper to
                // build the DTO.
                dto = data.ToDto(m_LookupService);
            }

            return new GetConsignmentSecurityDeclarationSiteConfigurationResponse
                       {
                           ConsignmentSecurityDeclarationConfiguration = dto
                       };
        }
        #endregion


        #endregion


        #region Enterprise Barcode Label Configuration

        /// <summary>
        /// Save the details for the requested Barcode Label Configuration
        /// </summary>
        /// <param name="request"></param>
        [OperationBehavior(TransactionScopeRequired = true)]
        public SaveEnterpriseBarcodeLabelConfigurationResponse SaveEnterpriseBarcodeLabelConfiguration(SaveEnterpriseBarcodeLabelConfigurationRequest request)

        {

            // The DTO is mapped to a domain entity first, and that entity is then flattened by
            // hand into the data object below.
            var enterpriseBarcodeLabelConfiguration =
                BarcodeLabelConfigurationDtoMapper.ToDomain(request.Configuration, m_DomainEntitiesProvider);

            // Only these four values reach the store; the enum label type is saved as its int
            // value, and the entity's Id becomes the record id.
            IEnterpriseBarcodeLabelConfigurationData barcodeLabelConfigurationData = new EnterpriseBarcodeLabelConfigurationData
                {
                    DefaultType = (int)enterpriseBarcodeLabelConfiguration.DefaultHouseBarcodeLabelType,
                    Image = enterpriseBarcodeLabelConfiguration.Image,
                    EnterpriseBarcodeLabelConfigurationId = enterpriseBarcodeLabelConfiguration.Id,
                    PrintToThermalPrinter = enterpriseBarcodeLabelConfiguration.PrintToThermalPrinter
                };



            // This log line comes after mapping, so a mapping failure leaves no debug entry for
            // the request.
            Logger.Debug("Received a request to SaveEnterpriseBarcodeLabelConfiguration. Invoking Data Provider");
            m_DataProvider.SaveEnterpriseBarcodeLabelConfiguration(barcodeLabelConfigurationData);
            return new SaveEnterpriseBarcodeLabelConfigurationResponse();
        }

        /// <summary>
        /// Gets the details for the requested Barcode Label Configuration
        /// </summary>
        /// <param name="request"></param>
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetEnterpriseBarcodeLabelConfigurationResponse GetEnterpriseBarcodeLabelConfiguration(GetEnterpriseBarcodeLabelConfigurationRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to get Enterprise level barcode label configuration"));
            var response = new GetEnterpriseBarcodeLabelConfigurationResponse();

            var enterpriseBarcodeLabelConfiguration =
                m_DataProvider.GetEnterpriseBarcodeLabelConfiguration();

            // With nothing stored, the response goes back with its Configuration left null.
            if (enterpriseBarcodeLabelConfiguration == null)
            {
                Logger.Debug(x => x.Message("No configuration currently exists"));
                return response;
            }

            // The reverse path creates a domain entity carrying the stored id, copies the three
            // stored values onto it, and then maps it to the DTO.
            var barcodeLabelConfiguration =
                   m_DomainEntitiesProvider.CreateSequoiaEntity<IBarcodeLabelConfiguration>(enterpriseBarcodeLabelConfiguration.EnterpriseBarcodeLabelConfigurationId);

            barcodeLabelConfiguration.Image = enterpriseBarcodeLabelConfiguration.Image;
            // C# enum casts do not validate, so a stored int with no matching BarcodeLabelType
            // member still passes through unchanged.
            barcodeLabelConfiguration.DefaultHouseBarcodeLabelType = (BarcodeLabelType)enterpriseBarcodeLabelConfiguration.DefaultType;
            barcodeLabelConfiguration.PrintToThermalPrinter = enterpriseBarcodeLabelConfiguration.PrintToThermalPrinter;

            response.Configuration = BarcodeLabelConfigurationDtoMapper.ToDto(barcodeLabelConfiguration);

            return response;
        }


        #endregion


        #region Enterprise Ocean Documentation Configuration

        /// <summary>
        /// Saves the details for the requested Enterprise Ocean Documentation Configuration
        /// </summary>
        /// <param name="request"></param>
        [OperationBehavior(TransactionScopeRequired = false)]
        public SaveEnterpriseOceanDocumentationConfigurationResponse
            SaveEnterpriseOceanDocumentationConfiguration(SaveEnterpriseOceanDocumentationConfigurationRequest request)
        {
            // These ocean documentation operations set TransactionScopeRequired to false, so
            // unlike the other operations their provider calls are not wrapped in a scope by this
            // attribute.
            Logger.Debug(
                x =>
                x.Message(
                    "Processing request to save Enterprise level Ocean Documentation configuration"));

            var oceanDocumentationConfigurationData = new EnterpriseOceanDocumentationConfigurationData();
            // Copies properties matching by name and type from the DTO; the label image differs in
            // name between DTO and data object, so it is copied by hand on the next step.
            oceanDocumentationConfigurationData.InjectFrom(request.Configuration);

            oceanDocumentationConfigurationData.LabelImageData = request.Configuration.LabelImage;

            // Saved with a single provider call; no existing record is read here.
            m_DataProvider.SaveEnterpriseOceanDocumentationConfiguration(oceanDocumentationConfigurationData);
            return new SaveEnterpriseOceanDocumentationConfigurationResponse();
        }



        /// <summary>
        /// Gets the details for the requested Enterprise Ocean Documentation Configuration
        /// </summary>
        /// <param name="request"></param>
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetEnterpriseOceanDocumentationConfigurationResponse
            GetEnterpriseOceanDocumentationConfiguration(GetEnterpriseOceanDocumentationConfigurationRequest request)
        {
            Logger.Debug(
                x =>
                x.Message(
                    "Processing request to get Enterprise level Ocean Documentation configuration"));

            var response = new GetEnterpriseOceanDocumentationConfigurationResponse();

            var enterpriseLevelOceanDocumentationConfiguration =
                m_DataProvider.GetEnterpriseOceanDocumentationConfiguration();

            // An empty response, with Configuration null, means no enterprise ocean configuration
            // is stored.
            if (enterpriseLevelOceanDocumentationConfiguration == null)
            {
                Logger.Debug(x => x.Message("No configuration currently exists"));
                return response;
            }

            var dto = new EnterpriseOceanDocumentationConfigurationDto();
            // The copy runs by name and type in the reverse direction; LabelImageData again needs
            // the explicit assignment that follows.
            dto.InjectFrom(enterpriseLevelOceanDocumentationConfiguration);

            dto.LabelImage = enterpriseLevelOceanDocumentationConfiguration.LabelImageData;

            response.Configuration = dto;

            return response;
        }




        /// <summary>
        /// Gets the details for the requested Site Ocean Documentation Configuration (without falling back to the Enterprise config)
        /// </summary>
        /// <param name="request"></param>
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetSiteOceanDocumentationConfigurationResponse GetSiteOceanDocumentationConfiguration(GetSiteOceanDocumentationConfigurationRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to retrieve Site level Ocean Documentation configuration for Site ID [{0}]", request.SiteIdentifier.EntityId));

            // Only the site record is read; when it is missing no enterprise configuration is
            // substituted.
            var siteLevelOceanDocumentationConfiguration = m_DataProvider.GetSiteOceanDocumentationConfiguration(request.SiteIdentifier.EntityId);

            var response = new GetSiteOceanDocumentationConfigurationResponse();

            if (siteLevelOceanDocumentationConfiguration == null)
            {
                Logger.Debug(x => x.Message("No configuration currently exists"));
                return response;
            }

            var dto = new SiteOceanDocumentationConfigurationDto();
            // Everything on the site DTO is filled by name and type matching; unlike the
            // enterprise path there is no image field copied by hand.
            dto.InjectFrom(siteLevelOceanDocumentationConfiguration);
            response.Configuration = dto;

            return response;
        }






        /// <summary>
        /// Saves the details for the requested Site Ocean Documentation Configuration
        /// </summary>
        /// <param name="request"></param>
        [OperationBehavior(TransactionScopeRequired = false)]
        public SaveSiteOceanDocumentationConfigurationResponse SaveSiteOceanDocumentationConfiguration(SaveSiteOceanDocumentationConfigurationRequest request)
        {
            // The site id logged here comes from the configuration DTO itself, as this request
            // carries no separate site identifier.
            Logger.Debug(x => x.Message("Processing request to save Site level Ocean Documentation configuration for Site ID [{0}]", request.Configuration.SiteId));

            var oceanDocumentationConfigurationData = new SiteOceanDocumentationConfigurationData();
            // The site id travels inside the copied configuration, so whatever SiteId the DTO
            // holds is what the provider receives.
            oceanDocumentationConfigurationData.InjectFrom(request.Configuration);

            m_DataProvider.SaveSiteOceanDocumentationConfiguration(oceanDocumentationConfigurationData);
            return new SaveSiteOceanDocumentationConfigurationResponse();
        }


        #endregion
    }
}
