/*
 * Private helpers here write the transfer export file and its history, and fill in missing
 * invoicee accounts from the CRM service. WriteOutTransferFileToDisk chooses a formatter by the
 * batch's accounting system code and builds the file text. It then makes a file name with unsafe
 * characters replaced, stores that name on the batch record, adds a history entry, and writes the
 * file into the batch's transfer folder. AddTransferBatchHistory adds each entry both to the
 * in-memory batch record and to the data provider. AddDeactivatedInvoicees fills in any invoice
 * DTO without an invoicee, using the generated invoice data and GetDeactivatedAccount.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Text.RegularExpressions;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.AopPatterns;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.JobCostingService.BatchTransfer;
using CYRETIX.Sequoia.JobCostingService.Model;
using CYRETIX.Sequoia.Server.Client.CrmService;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.JobCostingService
{
    public partial class JobCostingService : IJobCostingService
    {
        private void WriteOutTransferFileToDisk(ITransferBatch batch,
                                                         List<IBatchTransferData> batchTransferData,
                                                         ITransferBatchData batchUpdated,
                                                         CYRETIX.Sequoia.Common.Domain.Entities.User.IUserInformation userInformation)
        {
            // The accounting system code chooses the formatter. The formatter provides both the
            // file content and the FileExtension used in the name below.
            var accountingSystemOutputFormatter = m_AccountingSystemOutputFormatterFactory.GetAccountingSystemOutputFormatter(batch.AccountingSystem.Code);
            var formattedOutput = accountingSystemOutputFormatter.GetFormattedOutput(batch, batchTransferData, batchUpdated.BatchReference);

            Logger.Debug(x => x.Message("About to write output file"));
            IDirectoryWrapper directory = m_FileSystemFactory.GetDirectoryWrapper(batch.TransferFileLocation);
            // The transfer folder is created when it does not exist, so a first transfer to a new
            // location does not fail.
            if (!directory.Exists) directory.Create();

            // For example, reference B-12/7 with extension .csv becomes
            // B-12/7_yyyyMMddTHHmmss.csv. The regex below then turns it into
            // B_12_7_yyyyMMddTHHmmss.csv.
            string outputFile = string.Format("{0}_{1:yyyyMMddTHHmmss}{2}", batchUpdated.BatchReference, DateTime.Now, accountingSystemOutputFormatter.FileExtension);
            // replace invalid characters with underscore
            outputFile = new Regex("[\\~#%&*{}/:<>?|\"-]").Replace(outputFile, "_");
            // replace multiple spaces with one space
            outputFile = Regex.Replace(outputFile, "\\s+", " ");

            // Setting the name on the record as well means the returned batch DTO shows it without
            // reloading.
            batchUpdated.Filename = outputFile;
            m_JobCostingDataProvider.UpdateTransferBatchFilename(m_DomainEntitiesProvider.MakeEntityIdentifier<ITransferBatch>(batchUpdated.TransferBatchId), outputFile);

            // The history entry is added before the file is written, and the write is the last
            // step.
            AddTransferBatchHistory(batchUpdated, string.Format("File {0}", outputFile), userInformation.FullName);
            m_FileSystemFactory.GetFileWrapper(PathWrapper.Combine(batch.TransferFileLocation, outputFile)).WriteAllText(formattedOutput);
        }

        private void AddTransferBatchHistory(ITransferBatchData batchUpdated, string outputMessage, string userName)
        {
            // Entries read as dd/MM/yyyy HH:mm:ss, then "Batch transferred by" with the user name,
            // then the message.
            var x = new TransferBatchHistoryData
            {
                TransferBatchId = batchUpdated.TransferBatchId,
                BatchTimeStamp = DateTime.Now,
                TransferInformation = string.Format("{0:dd/MM/yyyy HH:mm:ss} - Batch transferred by {1}. {2}",
                    DateTime.Now, userName, outputMessage)
            };
            // batchUpdated.TransferBatchHistory must be non-null, because the entry is added to it
            // here and then also persisted.
            batchUpdated.TransferBatchHistory.Add(x);
            m_JobCostingDataProvider.AddJobCostingBatchTransferHistoryData(x);
        }

        #region Implementation of ITransferBatchService

        private void AddDeactivatedInvoicees(IList<SalesInvoiceDto> salesInvoices, IList<ISalesInvoiceData> generatedSalesInvoices)
        {
            // Only DTOs whose Invoicee is null are changed, and the others stay as mapped.
            foreach (SalesInvoiceDto invoice in salesInvoices)
                if (invoice.Invoicee == null)
                {
                    // First throws InvalidOperationException if no generated invoice has the same
                    // SalesInvoiceId.
                    var accountId = generatedSalesInvoices.First(x => x.SalesInvoiceId == invoice.SalesInvoiceId).InvoiceeId;
                    // This may still be null when the CRM service returns no account.
                    invoice.Invoicee = GetDeactivatedAccount(accountId);
                }
        }

        private AccountLookupDto GetDeactivatedAccount(Guid accountId)
        {
            // The account is looked up through the CRM service client by an entity identifier
            // built from the id.
            IAccount invoicee = CrmServiceClient.GetAccount(m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(accountId));

            if (invoicee == null) return null;

            // Only the id, ShortCode and Name are copied into the lookup DTO.
            return new AccountLookupDto
            {
                Id = accountId,
                ShortCode = invoicee.ShortCode,
                Name = invoicee.Name
            };
        }

        #endregion
    }
}
