/*
 * Maps the CRM job costing defaults between DTO and domain entity. Scalars travel via
 * ValueInjecter and the parent identifier via the ISequoiaEntity Parent property. Lookups such as
 * invoicee, general sales terms, VAT payment terms and VAT code go through their own mappers, and
 * the currency list is converted item by item.
 */
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.Mappers
{
    public static class CrmJobCostingDefaultDtoMapper
    {
        public static ICrmJobCostingDefault ToDomain(this CrmJobCostingDefaultDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICrmJobCostingDefault>(dto.CrmJobCostingDefaultId);
            domain.InjectFrom(dto);
            // The mapped parent identifier is hard-cast to ISequoiaEntity, so a value that does
            // not implement it throws InvalidCastException.
            if (dto.Parent != null) { ((ISequoiaEntity)domain).Parent = (ISequoiaEntity)dto.Parent.ToDomain(domainEntitiesProvider); }
            if (dto.Invoicee != null) { domain.Invoicee = dto.Invoicee.ToDomain(domainEntitiesProvider); }
            if (dto.GeneralSalesTerms != null) { domain.GeneralSalesTerms = dto.GeneralSalesTerms.ToDomain(domainEntitiesProvider); }
            if (dto.VatPaymentTerms != null) { domain.VatPaymentTerms = dto.VatPaymentTerms.ToDomain(domainEntitiesProvider); }
            if (dto.VatCode != null) { domain.VatCode = dto.VatCode.ToDomain(domainEntitiesProvider); }
            // A null CurrencyList on the DTO is skipped, and an empty one adds nothing. The loop
            // relies on the factory-created entity already holding a non-null CurrencyList.
            // Because it appends, any currencies the entity started with are kept alongside the
            // mapped ones.
            if (dto.CurrencyList != null)
            {
                foreach (var currency in dto.CurrencyList)
                {
                    domain.CurrencyList.Add(currency.ToDomain(domainEntitiesProvider));
                }
            }
            return domain;
        }

        public static CrmJobCostingDefaultDto ToDto(this ICrmJobCostingDefault domain)
        {
            var dto = new CrmJobCostingDefaultDto();
            dto.InjectFrom(domain);
            dto.CrmJobCostingDefaultId = domain.Id;
            // Parent is assumed to be an IEntityIdentifier, so the hard cast throws for any other
            // parent type.
            if(((ISequoiaEntity)domain).Parent != null) { dto.Parent = ((IEntityIdentifier)((ISequoiaEntity)domain).Parent).ToDto(); }
            if (domain.Invoicee != null) { dto.Invoicee = domain.Invoicee.ToDto(); }
            if (domain.GeneralSalesTerms != null) { dto.GeneralSalesTerms = domain.GeneralSalesTerms.ToDto(); }
            if (domain.VatPaymentTerms != null) { dto.VatPaymentTerms = domain.VatPaymentTerms.ToDto(); }
            if (domain.VatCode != null) { dto.VatCode = domain.VatCode.ToDto(); }
            // Appends into the DTO's CurrencyList, which must already be non-null after
            // construction and InjectFrom for Add to succeed.
            if (domain.CurrencyList != null)
            {
                foreach (var currency in domain.CurrencyList)
                {
                    dto.CurrencyList.Add(currency.ToDto());
                }
            }
            return dto;
        }
    }
}
