/*
 * Exposes reading and saving of SMTP configurations and of the single CRM email configuration as
 * service operations. Each operation turns data-provider records or incoming DTOs into domain
 * objects through the domain entities provider, then maps the results back to DTOs for the
 * response. Read operations run with no transaction scope required, while both saves require one.
 * The save and CRM read operations log any exception as an error and rethrow it unchanged. A new
 * SMTP configuration whose name already exists is rejected before anything is written.
 */
using System;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.AopPatterns.Aspects;
using CYRETIX.Sequoia.Common.Domain.Entities.Email;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Configuration.DataProviders;
using CYRETIX.Sequoia.Configuration.Email.Model;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.ServiceContracts;

namespace CYRETIX.Sequoia.Configuration.Email
{
    /// <summary>
    /// PerCall gives each request its own service instance, so the injected providers are the only
    /// per-instance state and nothing carries over between calls.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    [ServiceBoundaryErrorHandler]
    public class EmailConfigurationService : IEmailConfigurationService
    {
        #region Consts and back fields
        private readonly IEmailConfigurationDataProvider m_DataProvider;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Static, so a single logger, named after this class, is shared by every per-call
        /// instance.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        #endregion

        #region Constructors
        public EmailConfigurationService(IEmailConfigurationDataProvider dataProvider, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_DataProvider = dataProvider;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }
        #endregion

        [TransactionallyScoped(TransactionType = CYRETIX.Common.Transactions.TransactionType.None)]
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetSmtpConfigurationsResponse GetSmtpConfigurations(GetSmtpConfigurationsRequest getSmtpConfigurationsRequest)
      
        {
            Logger.Debug(x=>x.Message("Processing request to retrieve Smtp configurations. Calling Data Provider"));
            // The null-conditional means that a null result from the data provider leaves the
            // response list null, not empty. Records are mapped to domain objects first and to
            // DTOs second.
            var smtpConfigurations = m_DataProvider.GetSmtpConfigurations()?.Select(x=> x.ToDomain(m_DomainEntitiesProvider)).ToList();

            return new GetSmtpConfigurationsResponse
            {
                SmtpConfigurations = smtpConfigurations?.Select((x) => SmtpConfigurationDtoMapper.ToDto(x)).ToList()
            };
        }

        [TransactionallyScoped(TransactionType = CYRETIX.Common.Transactions.TransactionType.None)]
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetSmtpConfigurationResponse GetSmtpConfiguration(GetSmtpConfigurationRequest getSmtpConfigurationRequest)
        
        {
            // A null or empty name returns a response with no configuration and never reaches the
            // data provider. A null request would still throw here.
            if (string.IsNullOrEmpty(getSmtpConfigurationRequest.ConfigurationName))
                return new GetSmtpConfigurationResponse();

            Logger.Debug(x => x.Message("Processing Request to Get Smtp configuration for Name[{0}]", getSmtpConfigurationRequest.ConfigurationName));
            var smtpConfigurationData = m_DataProvider.GetSmtpConfiguration(getSmtpConfigurationRequest.ConfigurationName);

            // An unknown name gives the same empty response as a missing name, so callers cannot
            // tell the two cases apart.
            if (smtpConfigurationData == null)
                return new GetSmtpConfigurationResponse();

            var smtpCOnfiguration = smtpConfigurationData.ToDomain(m_DomainEntitiesProvider);
            return new GetSmtpConfigurationResponse { SmtpConfiguration = SmtpConfigurationDtoMapper.ToDto(smtpCOnfiguration) };
        }

        [TransactionallyScoped(TransactionType = CYRETIX.Common.Transactions.TransactionType.None)]
        [OperationBehavior(TransactionScopeRequired = true)]
        public SaveSmtpConfigurationResponse SaveSmtpConfiguration(SaveSmtpConfigurationRequest saveSmtpConfigurationRequest)
       
        {
            try
            {
                // This sits inside the try, so a request with no SmtpConfiguration fails here and
                // is logged by the catch below.
                Logger.Debug(x =>x.Message("Processing Request to Save SMTP configuration for ID[{0}]", saveSmtpConfigurationRequest.SmtpConfiguration.SmtpConfigurationId));
                var smtpConfiguration = SmtpConfigurationDtoMapper.ToDomain(saveSmtpConfigurationRequest.SmtpConfiguration, m_DomainEntitiesProvider);

                // Only new configurations are checked. See the helper below for what counts as
                // new.
                if (DoesSmtpConfigurationAlreadyExists(smtpConfiguration))
                {
                    // This fault is thrown inside the try, so the catch below also logs it as an
                    // unexpected error before rethrowing it.
                    throw new FaultException<SmtpConfigurationNameMustBeUniqueValidationFault>(new SmtpConfigurationNameMustBeUniqueValidationFault(), new FaultReason($"An SMTP configuration with Name: [{smtpConfiguration.Name}] already exists."));
                }

                // The response is built from the record the data provider returns rather than from
                // the input, so any values set during the save reach the caller.
                var savedSmtpConfigurationData = m_DataProvider.SaveSmtpConfiguration(smtpConfiguration.ToData());

                var savedSmtpConfiguration =  savedSmtpConfigurationData.ToDomain(m_DomainEntitiesProvider);

                return new SaveSmtpConfigurationResponse { SmtpConfiguration = SmtpConfigurationDtoMapper.ToDto(savedSmtpConfiguration) };
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("Unexpected error occurred saving SMTP configuration data. See error logs").Exception(e));
                // A bare throw keeps the original exception and its stack trace, including the
                // fault types raised above.
                throw;
            }
        }

        private bool DoesSmtpConfigurationAlreadyExists(ISmtpConfiguration smtpConfiguration)
        {
            // A configuration counts as new only when its Id is Guid.Empty. Names are compared
            // ignoring case, so "Main" and "main" clash. A non-empty Id skips the lookup entirely,
            // because the && short-circuits.
            return smtpConfiguration.Id == Guid.Empty && m_DataProvider.GetSmtpConfigurations().Any(x =>smtpConfiguration.Name.Equals(x.Name, StringComparison.OrdinalIgnoreCase));
        }

        [TransactionallyScoped(TransactionType = CYRETIX.Common.Transactions.TransactionType.None)]
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetCrmEmailConfigurationResponse GetCrmEmailConfiguration(GetCrmEmailConfigurationRequest getCrmEmailConfigurationRequest)
        {
            try
            {
                Logger.Debug(x=>x.Message("Processing Request to Get CRM Email Configuration"));
                var crmEmailConfigurationData = m_DataProvider.GetCrmEmailConfiguration();

                // With no stored CRM configuration, the response carries a null
                // CrmEmailConfiguration rather than an error.
                if (crmEmailConfigurationData == null)
                    return new GetCrmEmailConfigurationResponse();

                var crmEmailConfiguration = crmEmailConfigurationData.ToDomain(m_DomainEntitiesProvider);
                return new GetCrmEmailConfigurationResponse { CrmEmailConfiguration = CrmEmailConfigurationDtoMapper.ToDto(crmEmailConfiguration) };
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("Unexpected error occurred fetching CRM Email Configuration data. See error logs").Exception(e));
                throw;
            }
        }

        [TransactionallyScoped(TransactionType = CYRETIX.Common.Transactions.TransactionType.None)]
        [OperationBehavior(TransactionScopeRequired = true)]
        public SaveCrmEmailConfigurationResponse SaveCrmEmailConfiguration(SaveCrmEmailConfigurationRequest request)
        
        {
            try
            {
                Logger.Debug(x => x.Message("Processing Request to Save CRM configuration for ID[{0}]", request.CrmEmailConfiguration.CrmEmailConfigurationId));
                var crmEmailConfiguration = CrmEmailConfigurationDtoMapper.ToDomain(request.CrmEmailConfiguration, m_DomainEntitiesProvider);
                Logger.Debug(x => x.Message("About to call dataprovider to Save CRM configuration for ID[{0}]", request.CrmEmailConfiguration.CrmEmailConfigurationId));
                // The value returned by the save, if any, is not used. The three debug messages
                // around this call mark whether the failure came before, during or after the
                // data-provider call.
                m_DataProvider.SaveCrmEmailConfiguration(crmEmailConfiguration.ToData());
                Logger.Debug(x => x.Message("Successfully called dataprovider to Save CRM configuration for ID[{0}]", request.CrmEmailConfiguration.CrmEmailConfigurationId));

                // The response carries no data, so callers that need the stored values must read
                // them back with GetCrmEmailConfiguration.
                return new SaveCrmEmailConfigurationResponse();
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("Unexpected error occurred saving CRM configuration data. See error logs").Exception(e));
                throw;
            }
        }
    }
}
