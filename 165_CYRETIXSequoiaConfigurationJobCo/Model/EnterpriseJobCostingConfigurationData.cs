/*
 * Defines the flat data record for enterprise-wide job costing settings, such as invoice and
 * credit note numbering, duty and VAT charge codes, deferment fees and accounting transfer flags,
 * plus two converters around it. ToDto copies any such record into the service-contract DTO, and
 * ToData builds a record from the domain configuration. Both lean on ValueInjecter, which copies
 * properties whose names and types match, so renaming a property on either side silently drops
 * that value from the copy.
 */
using System;
using CYRETIX.Sequoia.Configuration.DataProviders.Domain;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Dto;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using Omu.ValueInjecter;

    namespace CYRETIX.Sequoia.Configuration.JobCosting.Model
    {
        public class EnterpriseJobCostingConfigurationData : IEnterpriseJobCostingConfigurationData
        {
            public Guid EnterpriseConfigurationId { get; set; }
            public DateTime? JobCostingStartDate { get; set; }
            public int NextInternalReference { get; set; }
            public bool UseJobReferenceAsInvoiceNumbers { get; set; }
            public bool AddJobCostingTaskToJobs { get; set; }
            public int NextSalesInvoiceNumberToUse { get; set; }
            public int NextCreditNoteNumberToUse { get; set; }
            public bool CreateDutyVatChargeLines { get; set; }
            public string DutyChargeCode { get; set; }
            public string VatChargeCode { get; set; }
            public string DefermentAdvancementChargeCode { get; set; }
            public decimal? DefermentAdvancementFeePercentage { get; set; }
            public decimal? DefermentAdvancementFee { get; set; }
            public string SupplierForCustomsRevenue { get; set; }
            public string SupplierForCassInvoices { get; set; }
            public bool TransferPurchaseInvoiceDataToAccountingSystem { get; set; }
            public bool TransferSalesInvoiceDataToAccountingSystem { get; set; }
            public string DefaultPathForBatchTransferFiles { get; set; }
            public bool SalesInvoiceNumberAllocated {get; set;}
            public bool CreditNoteNumberAllocated {get; set;}
            public int SalesInvoiceNumberLength { get; set; }
            public int CreditNoteNumberLength { get; set; }
            public string DefermentNumber { get; set; }
            /// <summary>
            /// Nullable: null means no accounting system is linked, and ToData leaves it null when
            /// the domain has none.
            /// </summary>
            public Guid? AccountingSystemId { get; set; }
            public bool UseNextInvoiceNumberForCreditNote { get; set; }
            public bool IsInvoiceNumberForCreditNoteUpdatedByUser { get; set; }
            public bool RollUpCostsByNominalCode { get; set; }
            public bool RollUpSalesByNominalCode { get; set; }
            public bool DefaultSalesValuesToAccruals { get; set; }
            public string ConsolidatedInvoicePrefix { get; set; }
        }
        
        public static class EnterpriseJobCostingConfigurationExtensions
        {
            public static JobCostingEnterpriseConfigurationDto ToDto(this IEnterpriseJobCostingConfigurationData data)
            {
                var dto = new JobCostingEnterpriseConfigurationDto();
                // Only properties with the same name and type are copied; anything the DTO names
                // differently stays at its default.
                dto.InjectFrom(data);
                return dto;
            }

            public static IEnterpriseJobCostingConfigurationData ToData(this IJobCostingEnterpriseConfiguration domain)
            {
                IEnterpriseJobCostingConfigurationData jobCostingData = new EnterpriseJobCostingConfigurationData();
                // The bulk copy runs first; the two assignments after it set values the domain
                // exposes under other names, and because they come last they win over anything the
                // copy put there.
                jobCostingData.InjectFrom(domain);
                jobCostingData.EnterpriseConfigurationId =  domain.Id;
                // The null-conditional yields a null id when no accounting system is attached,
                // instead of throwing.
                jobCostingData.AccountingSystemId = domain.JobCostingAccountingSystem?.Id;
                
                return jobCostingData;
            }
        }            
    }
