// Written for the build: IJobCostingService.CreateSummarySalesInvoice, which no piece of this version implements (the
// only body, in JobCostingService.EventPublishing.cs, is of another version: its request
// members and CreateSummarySalesInvoiceImpl are in no file, and nothing in the data provider creates a summary invoice).
// The operation answers with a fault that says so, rather than with an invoice it cannot make.
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts;

namespace CYRETIX.Sequoia.JobCostingService
{
    public partial class JobCostingService : IJobCostingService
    {
        [OperationBehavior(TransactionScopeRequired = false)]
        public CreateSummarySalesInvoiceResponse CreateSummarySalesInvoice(CreateSummarySalesInvoiceRequest request)
        {
            Logger.Warn("CreateSummarySalesInvoice was called; this version of the service cannot create summary sales invoices");
            throw new FaultException("Creating a summary sales invoice is not supported by this version of the Job Costing service.");
        }
    }
}
