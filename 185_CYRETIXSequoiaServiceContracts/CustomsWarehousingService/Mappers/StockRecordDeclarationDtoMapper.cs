using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Mappers
{
    public static class StockRecordDeclarationDtoMapper
    {
        public static IStockRecordDeclaration ToDomain(this StockRecordDeclarationDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var stockRecordDeclaration = domainEntitiesProvider.CreateSequoiaEntity<IStockRecordDeclaration>(dto.StockRecordDeclarationId);

            // This copies scalar fields only. Any reference member whose DTO type differs from the
            // domain type is left alone and must be mapped explicitly in the lines that follow.
            stockRecordDeclaration.InjectFrom(dto);
            // Each nested member is converted only when present. A null in the DTO keeps whatever
            // value the new entity already holds rather than forcing null.
            if (dto.AirportOfLoading != null)
                stockRecordDeclaration.AirportOfLoading = dto.AirportOfLoading.ToDomain(domainEntitiesProvider);
            if (dto.AllowableDiscountCurrency != null)
                stockRecordDeclaration.AllowableDiscountCurrency = dto.AllowableDiscountCurrency.ToDomain(domainEntitiesProvider);
            if (dto.BorderTransportMode != null)
                stockRecordDeclaration.BorderTransportMode = dto.BorderTransportMode.ToDomain(domainEntitiesProvider);
            if (dto.Consignor != null)
                stockRecordDeclaration.Consignor = dto.Consignor.ToDomain(domainEntitiesProvider);
            if (dto.Representation != null)
                stockRecordDeclaration.Representation = dto.Representation.ToDomain(domainEntitiesProvider);
            if (dto.DispatchCountry != null)
                stockRecordDeclaration.DispatchCountry = dto.DispatchCountry.ToDomain(domainEntitiesProvider);
            if (dto.FreightChargesCurrency != null)
                stockRecordDeclaration.FreightChargesCurrency = dto.FreightChargesCurrency.ToDomain(domainEntitiesProvider);
            if (dto.InsuranceCurrency != null)
                stockRecordDeclaration.InsuranceCurrency = dto.InsuranceCurrency.ToDomain(domainEntitiesProvider);
            if (dto.InvoiceCurrency != null)
                stockRecordDeclaration.InvoiceCurrency = dto.InvoiceCurrency.ToDomain(domainEntitiesProvider);
            if (dto.OtherChargesCurrency != null)
                stockRecordDeclaration.OtherChargesCurrency = dto.OtherChargesCurrency.ToDomain(domainEntitiesProvider);
            if (dto.TransportCountry != null)
                stockRecordDeclaration.TransportCountry = dto.TransportCountry.ToDomain(domainEntitiesProvider);
            if (dto.VatAdjustmentCurrency != null)
                stockRecordDeclaration.VatAdjustmentCurrency = dto.VatAdjustmentCurrency.ToDomain(domainEntitiesProvider);
            if (dto.DeclarationType != null)
                stockRecordDeclaration.DeclarationType = dto.DeclarationType.ToDomain(domainEntitiesProvider);
            
            // A null or empty statement list is skipped, so the entity keeps the collection it was
            // created with. A list of three DTO statements becomes a new list of three converted
            // entities, in the same order.
            if (dto.StockDeclarationHeaderAiStatements != null && dto.StockDeclarationHeaderAiStatements.Any())
            {
                stockRecordDeclaration.StockDeclarationHeaderAiStatements =
                       dto.StockDeclarationHeaderAiStatements.Select(x => x.ToDomain(domainEntitiesProvider)).ToList();
            }
            // The associated declaration is converted with its own mapper and is not a recursive
            // call to this method.
            if (dto.AssociatedStockDeclaration != null)
                stockRecordDeclaration.AssociatedStockDeclaration = dto.AssociatedStockDeclaration.ToDomain(domainEntitiesProvider);
            // The key is set after injection, so the provider key and Id both come from
            // StockRecordDeclarationId, which name matching would not copy into Id.
            stockRecordDeclaration.Id = dto.StockRecordDeclarationId;

            return stockRecordDeclaration;
        }

        public static StockRecordDeclarationDto ToDto(this IStockRecordDeclaration domain)
        {
            var stockRecordDeclarationDto = new StockRecordDeclarationDto();

            stockRecordDeclarationDto.InjectFrom(domain);
            if (domain.AirportOfLoading != null)
                stockRecordDeclarationDto.AirportOfLoading = domain.AirportOfLoading.ToDto();
            if (domain.AllowableDiscountCurrency != null)
                stockRecordDeclarationDto.AllowableDiscountCurrency = domain.AllowableDiscountCurrency.ToDto();
            if (domain.BorderTransportMode != null)
                stockRecordDeclarationDto.BorderTransportMode = domain.BorderTransportMode.ToDto();
            if (domain.Consignor != null)
                stockRecordDeclarationDto.Consignor = domain.Consignor.ToDto();
            if (domain.Representation != null)
                stockRecordDeclarationDto.Representation = domain.Representation.ToDto();
            if (domain.DispatchCountry != null)
                stockRecordDeclarationDto.DispatchCountry = domain.DispatchCountry.ToDto();
            if (domain.FreightChargesCurrency != null)
                stockRecordDeclarationDto.FreightChargesCurrency = domain.FreightChargesCurrency.ToDto();
            if (domain.InsuranceCurrency != null)
                stockRecordDeclarationDto.InsuranceCurrency = domain.InsuranceCurrency.ToDto();
            if (domain.InvoiceCurrency != null)
                stockRecordDeclarationDto.InvoiceCurrency = domain.InvoiceCurrency.ToDto();
            if (domain.OtherChargesCurrency != null)
                stockRecordDeclarationDto.OtherChargesCurrency = domain.OtherChargesCurrency.ToDto();
            if (domain.TransportCountry != null)
                stockRecordDeclarationDto.TransportCountry = domain.TransportCountry.ToDto();
            if (domain.VatAdjustmentCurrency != null)
                stockRecordDeclarationDto.VatAdjustmentCurrency = domain.VatAdjustmentCurrency.ToDto();
            if (domain.DeclarationType != null)
                stockRecordDeclarationDto.DeclarationType = domain.DeclarationType.ToDto();
            // An empty statement list is skipped just as null is, so the DTO keeps the list its
            // constructor gives it.
            if (domain.StockDeclarationHeaderAiStatements != null && domain.StockDeclarationHeaderAiStatements.Any())
            {
                stockRecordDeclarationDto.StockDeclarationHeaderAiStatements =
                    domain.StockDeclarationHeaderAiStatements.Select(x => x.ToDto()).ToList();
            }
            if (domain.AssociatedStockDeclaration != null)
                stockRecordDeclarationDto.AssociatedStockDeclaration = domain.AssociatedStockDeclaration.ToDto();
            // Copies Id back under the DTO's own key name, so a round trip keeps the same
            // identifier.
            stockRecordDeclarationDto.StockRecordDeclarationId = domain.Id;

            return stockRecordDeclarationDto;
        }
    }
}
