/*
 * Maps the enterprise-wide job costing configuration between DTO and domain entity. Unlike the
 * neighbouring mappers it uses no ValueInjecter: every setting is assigned by name. The two
 * methods cover the same twenty settings plus the identifier, which the DTO calls
 * EnterpriseConfigurationId. A setting added to either type is therefore not transferred until it
 * is added to both methods.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.Mappers
{
    public static class JobCostingEnterpriseConfigurationDtoMapper
    {
        public static JobCostingEnterpriseConfigurationDto ToDto(this IJobCostingEnterpriseConfiguration domain)
        {
            // Settings such as invoice and credit note numbering, VAT and duty charge codes,
            // supplier choices, transfer and roll-up flags, deferment details and the start date
            // are copied straight across. Only JobCostingAccountingSystem is converted, through
            // its own mapper, and a null there stays null.
            var dto = new JobCostingEnterpriseConfigurationDto
                          {
                              EnterpriseConfigurationId = domain.Id,
                              AddJobCostingTaskToJobs = domain.AddJobCostingTaskToJobs,
                              ConsolidatedInvoicePrefix = domain.ConsolidatedInvoicePrefix,
                              CreateDutyVatChargeLines = domain.CreateDutyVatChargeLines,
                              DefaultPathForBatchTransferFiles = domain.DefaultPathForBatchTransferFiles,
                              DefaultSalesValuesToAccruals = domain.DefaultSalesValuesToAccruals,
                              NextSalesInvoiceNumberToUse = domain.NextSalesInvoiceNumberToUse,
                              NextCreditNoteNumberToUse = domain.NextCreditNoteNumberToUse,
                              VatChargeCode = domain.VatChargeCode,
                              SupplierForCustomsRevenue = domain.SupplierForCustomsRevenue,
                              SupplierForCassInvoices = domain.SupplierForCassInvoices,
                              TransferPurchaseInvoiceDataToAccountingSystem = domain.TransferPurchaseInvoiceDataToAccountingSystem,
                              TransferSalesInvoiceDataToAccountingSystem = domain.TransferSalesInvoiceDataToAccountingSystem,
                              UseNextInvoiceNumberForCreditNote = domain.UseNextInvoiceNumberForCreditNote,
                              RollUpCostsByNominalCode = domain.RollUpCostsByNominalCode,
                              RollUpSalesByNominalCode = domain.RollUpSalesByNominalCode,
                              DefermentNumber = domain.DefermentNumber,
                              DefermentAdvancementChargeCode = domain.DefermentAdvancementChargeCode,
                              JobCostingAccountingSystem = domain.JobCostingAccountingSystem == null ? null : domain.JobCostingAccountingSystem.ToDto(),
                              DutyChargeCode = domain.DutyChargeCode,
                              IsInvoiceNumberForCreditNoteUpdatedByUser = domain.IsInvoiceNumberForCreditNoteUpdatedByUser,
                              JobCostingStartDate = domain.JobCostingStartDate,
                          };
            return dto;
        }

        public static IJobCostingEnterpriseConfiguration ToDomain(this JobCostingEnterpriseConfigurationDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The entity comes from the factory keyed by EnterpriseConfigurationId. Each listed
            // setting is then overwritten with the DTO's value, so anything the factory set for
            // those settings is replaced.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IJobCostingEnterpriseConfiguration>(dto.EnterpriseConfigurationId);
            domain.AddJobCostingTaskToJobs = dto.AddJobCostingTaskToJobs;
            domain.ConsolidatedInvoicePrefix = dto.ConsolidatedInvoicePrefix;
            domain.CreateDutyVatChargeLines = dto.CreateDutyVatChargeLines;
            domain.DefaultPathForBatchTransferFiles = dto.DefaultPathForBatchTransferFiles;
            domain.DefaultSalesValuesToAccruals = dto.DefaultSalesValuesToAccruals;
            // Both next-number counters are copied unchanged, and this mapper applies no range or
            // ordering check to them.
            domain.NextSalesInvoiceNumberToUse = dto.NextSalesInvoiceNumberToUse;
            domain.NextCreditNoteNumberToUse = dto.NextCreditNoteNumberToUse;
            domain.VatChargeCode = dto.VatChargeCode;
            domain.SupplierForCustomsRevenue = dto.SupplierForCustomsRevenue;
            domain.SupplierForCassInvoices = dto.SupplierForCassInvoices;
            domain.TransferPurchaseInvoiceDataToAccountingSystem = dto.TransferPurchaseInvoiceDataToAccountingSystem;
            domain.TransferSalesInvoiceDataToAccountingSystem = dto.TransferSalesInvoiceDataToAccountingSystem;
            domain.UseNextInvoiceNumberForCreditNote = dto.UseNextInvoiceNumberForCreditNote;
            domain.RollUpCostsByNominalCode = dto.RollUpCostsByNominalCode;
            domain.RollUpSalesByNominalCode = dto.RollUpSalesByNominalCode; 
            domain.DefermentNumber = dto.DefermentNumber;
            domain.DefermentAdvancementChargeCode = dto.DefermentAdvancementChargeCode;
            domain.DutyChargeCode = dto.DutyChargeCode;
            // IsInvoiceNumberForCreditNoteUpdatedByUser travels as a flag independent of
            // UseNextInvoiceNumberForCreditNote, and the mapper derives neither from the other.
            domain.IsInvoiceNumberForCreditNoteUpdatedByUser = dto.IsInvoiceNumberForCreditNoteUpdatedByUser;
            // A null accounting system on the DTO clears the entity's value rather than keeping
            // what the factory gave it. Otherwise a new accounting system entity is created
            // through the factory.
            domain.JobCostingAccountingSystem = dto.JobCostingAccountingSystem == null ? null : dto.JobCostingAccountingSystem.ToDomain(domainEntitiesProvider);
            domain.JobCostingStartDate = dto.JobCostingStartDate;
            return domain;
        }
    }
}
