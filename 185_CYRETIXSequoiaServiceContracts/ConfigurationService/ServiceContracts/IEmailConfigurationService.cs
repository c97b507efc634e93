/*
 * Declares the WCF contract for e-mail settings. SMTP configurations can be listed, fetched singly
 * and saved, and a separate CRM e-mail configuration can be fetched and saved. Each operation
 * allows a caller-flowed transaction.
 */
namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.ServiceContracts
{
    using System.ServiceModel;

    using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.DataContracts;

    [ServiceContract]
    public interface IEmailConfigurationService
    {
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetSmtpConfigurationsResponse GetSmtpConfigurations(GetSmtpConfigurationsRequest getSmtpConfigurationsRequest);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetSmtpConfigurationResponse GetSmtpConfiguration(GetSmtpConfigurationRequest getSmtpConfigurationRequest);

        /// <summary>
        /// SmtpConfigurationNameMustBeUniqueValidationFault is the only typed fault in this
        /// contract; any other failure of this or the other four operations arrives untyped.
        /// </summary>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        [FaultContract(typeof(SmtpConfigurationNameMustBeUniqueValidationFault))]
        SaveSmtpConfigurationResponse SaveSmtpConfiguration(SaveSmtpConfigurationRequest saveSmtpConfigurationRequest);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetCrmEmailConfigurationResponse GetCrmEmailConfiguration(GetCrmEmailConfigurationRequest getCrmEmailConfigurationRequest);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        SaveCrmEmailConfigurationResponse SaveCrmEmailConfiguration(SaveCrmEmailConfigurationRequest saveCrmEmailConfigurationRequest);
    }
}
