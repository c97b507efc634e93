/*
 * Declares the WCF contract for job costing settings at enterprise and site level, a lookup of
 * accounting systems, and two counters for sales invoice and credit note numbers. Each operation
 * allows a caller-flowed transaction, and none declares a fault contract.
 */
namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.ServiceContracts
{
    using System.ServiceModel;

    using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.DataContracts;

    [ServiceContract]
    public interface IJobCostingConfigurationService
    {
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        SaveJobCostingEnterpriseConfigurationResponse SaveEnterpriseConfiguration(SaveJobCostingEnterpriseConfigurationRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetJobCostingEnterpriseConfigurationResponse GetEnterpriseConfiguration(GetJobCostingEnterpriseConfigurationRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        SaveJobCostingSiteConfigurationResponse SaveSiteConfiguration(SaveJobCostingSiteConfigurationRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetJobCostingSiteConfigurationResponse GetSiteConfiguration(GetJobCostingSiteConfigurationRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        GetJobCostingAccountingSystemsResponse GetAccountingSystems(GetJobCostingAccountingSystemsRequest request);

        /// <summary>
        /// A caller that flows a transaction can make the increment part of its own unit of work.
        /// Without one, the transaction behaviour is left to the implementing operation, and no
        /// typed fault is declared for a failed increment.
        /// </summary>
        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        IncrementSalesInvoiceNumberResponse IncrementSalesInvoiceNumber(IncrementSalesInvoiceNumberRequest request);

        [OperationContract]
        [TransactionFlow(TransactionFlowOption.Allowed)]
        IncrementCreditNoteNumberResponse IncrementCreditNoteNumber(IncrementCreditNoteNumberRequest request);
    }
}
