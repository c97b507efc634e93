using System.Collections.Generic;
using System.ServiceModel;

using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using Omu.ValueInjecter;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers
{
	public static class GbSadAcceptanceResponseDtoMapper
	{
        public static IGbSadAcceptanceResponse ToDomain(this GbSadAcceptanceResponseDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			var domain = domainEntitiesProvider.CreateSequoiaEntity<IGbSadAcceptanceResponse>(dto.SadAcceptanceResponseId);
			// InjectFrom copies only properties whose name and type both match. The lookup and
			// child properties have different DTO and domain types, so they are converted one by
			// one below.
			domain.InjectFrom(dto);
			
			// Fresh empty lists are assigned after InjectFrom, so the four domain collections are
			// never null. For example, a DTO with 3 ItemResponses and null TaxlineResponses gives
			// 3 item responses and an empty tax line list.
			domain.ItemResponses = new List<IGbItemResponse>();
			domain.TaxlineResponses = new List<IGbTaxlineResponse>();
			domain.AmendmentResponses = new List<IGbAmendmentResponse>();
			domain.AccountingRejections = new List<IGbAccountingRejection>();
			// A null lookup on the DTO is skipped and never passed to a lookup mapper, leaving the
			// domain property as InjectFrom left it.
			if (dto.DeclarationCurrency != null)
			{
				domain.DeclarationCurrency = CurrencyLookupDtoMapper.ToDomain(dto.DeclarationCurrency, domainEntitiesProvider);
			}
			if (dto.FreightChargeCurrency != null)
			{
				domain.FreightChargeCurrency = CurrencyLookupDtoMapper.ToDomain(dto.FreightChargeCurrency, domainEntitiesProvider);
			}
			if (dto.GoodsLocationCode != null)
			{
				domain.GoodsLocationCode = ShedLookupDtoMapper.ToDomain(dto.GoodsLocationCode, domainEntitiesProvider);
			}
			if (dto.GoodsLocationPort != null)
			{
				domain.GoodsLocationPort = UnLocationLookupDtoMapper.ToDomain(dto.GoodsLocationPort, domainEntitiesProvider);
			}
			if (dto.InsuranceCurrency != null)
			{
				domain.InsuranceCurrency = CurrencyLookupDtoMapper.ToDomain(dto.InsuranceCurrency, domainEntitiesProvider);
			}
			if (dto.InvoiceCurrency != null)
			{
				domain.InvoiceCurrency = CurrencyLookupDtoMapper.ToDomain(dto.InvoiceCurrency, domainEntitiesProvider);
			}
			if (dto.InvoiceDiscountCurrency != null)
			{
				domain.InvoiceDiscountCurrency = CurrencyLookupDtoMapper.ToDomain(dto.InvoiceDiscountCurrency, domainEntitiesProvider);
			}
			if (dto.OtherChargesCurrency != null)
			{
				domain.OtherChargesCurrency = CurrencyLookupDtoMapper.ToDomain(dto.OtherChargesCurrency, domainEntitiesProvider);
			}
			if (dto.ResponseCurrency != null)
			{
				domain.ResponseCurrency = CurrencyLookupDtoMapper.ToDomain(dto.ResponseCurrency, domainEntitiesProvider);
			}
			if (dto.EntryRoute != null)
			{
				domain.EntryRoute = EntryRouteLookupDtoMapper.ToDomain(dto.EntryRoute, domainEntitiesProvider);
			}
			if (dto.StatusOfExportEntry != null)
			{
				domain.StatusOfExportEntry = StatusOfEntryLookupDtoMapper.ToDomain(dto.StatusOfExportEntry, domainEntitiesProvider);
			}
			if (dto.VatAdjustmentCurrency != null)
			{
				domain.VatAdjustmentCurrency = CurrencyLookupDtoMapper.ToDomain(dto.VatAdjustmentCurrency, domainEntitiesProvider);
			}
			if (dto.DeclarationWarehousingResponse != null)
			{
				// The domain property is spelled DeclarationWarhousingResponse and the DTO one
				// DeclarationWarehousingResponse, so this line is the only place the two are
				// paired.
				domain.DeclarationWarhousingResponse = GbDeclarationWarehousingResponseDtoMapper.ToDomain(dto.DeclarationWarehousingResponse, domainEntitiesProvider);
			}
			// Children are added in the DTO's enumeration order, and duplicate entries stay
			// separate elements.
			if (dto.AmendmentResponses != null)
			{
				foreach (var childDto in dto.AmendmentResponses)
				{
					domain.AmendmentResponses.Add(GbAmendmentResponseDtoMapper.ToDomain(childDto, domainEntitiesProvider));
				}
			}
			if (dto.ItemResponses != null)
			{
				foreach (var childDto in dto.ItemResponses)
				{
					domain.ItemResponses.Add(GbItemResponseDtoMapper.ToDomain(childDto, domainEntitiesProvider));
				}
			}
			if (dto.TaxlineResponses != null)
			{
				foreach (var childDto in dto.TaxlineResponses)
				{
					domain.TaxlineResponses.Add(GbTaxlineResponseDtoMapper.ToDomain(childDto, domainEntitiesProvider));
				}
			}
			if (dto.AccountingRejections != null)
			{
				foreach (var childDto in dto.AccountingRejections)
				{
					domain.AccountingRejections.Add(GbAccountingRejectionDtoMapper.ToDomain(childDto, domainEntitiesProvider));
				}
			}
			return domain;
		}

		/// <summary>
		/// Builds a new DTO. The id is assigned after InjectFrom, so the domain Id always ends up
		/// in SadAcceptanceResponseId.
		/// </summary>
		public static GbSadAcceptanceResponseDto ToDto(this IGbSadAcceptanceResponse domain)
		{
			var dto = new GbSadAcceptanceResponseDto();
			dto.InjectFrom(domain);
			dto.SadAcceptanceResponseId = domain.Id;
			
			
			
			if (domain.DeclarationCurrency != null)
			{
				dto.DeclarationCurrency = CurrencyLookupDtoMapper.ToDto(domain.DeclarationCurrency);
			}

			if (domain.FreightChargeCurrency != null)
			{
				dto.FreightChargeCurrency = CurrencyLookupDtoMapper.ToDto(domain.FreightChargeCurrency);
			}

			if (domain.GoodsLocationCode != null)
			{
				dto.GoodsLocationCode = ShedLookupDtoMapper.ToDto(domain.GoodsLocationCode);
			}

			if (domain.GoodsLocationPort != null)
			{
				dto.GoodsLocationPort = UnLocationLookupDtoMapper.ToDto(domain.GoodsLocationPort);
			}

			if (domain.InsuranceCurrency != null)
			{
				dto.InsuranceCurrency = CurrencyLookupDtoMapper.ToDto(domain.InsuranceCurrency);
			}

			if (domain.InvoiceCurrency != null)
			{
				dto.InvoiceCurrency = CurrencyLookupDtoMapper.ToDto(domain.InvoiceCurrency);
			}

			if (domain.InvoiceDiscountCurrency != null)
			{
				dto.InvoiceDiscountCurrency = CurrencyLookupDtoMapper.ToDto(domain.InvoiceDiscountCurrency);
			}

			if (domain.OtherChargesCurrency != null)
			{
				dto.OtherChargesCurrency = CurrencyLookupDtoMapper.ToDto(domain.OtherChargesCurrency);
			}

			if (domain.ResponseCurrency != null)
			{
				dto.ResponseCurrency = CurrencyLookupDtoMapper.ToDto(domain.ResponseCurrency);
			}

			if (domain.EntryRoute != null)
			{
				dto.EntryRoute = EntryRouteLookupDtoMapper.ToDto(domain.EntryRoute);
			}

			if (domain.StatusOfExportEntry != null)
			{
				dto.StatusOfExportEntry = StatusOfEntryLookupDtoMapper.ToDto(domain.StatusOfExportEntry);
			}

			if (domain.VatAdjustmentCurrency != null)
			{
				dto.VatAdjustmentCurrency = CurrencyLookupDtoMapper.ToDto(domain.VatAdjustmentCurrency);
			}
			
			if (domain.DeclarationWarhousingResponse != null)
			{
				dto.DeclarationWarehousingResponse = GbDeclarationWarehousingResponseDtoMapper.ToDto(domain.DeclarationWarhousingResponse);
			}
			
			if (domain.AmendmentResponses != null)
			{
				foreach (var childDto in domain.AmendmentResponses)
				{
					dto.AmendmentResponses.Add(GbAmendmentResponseDtoMapper.ToDto(childDto));
				}
			}
			if (domain.ItemResponses != null)
			{
				foreach (var childDto in domain.ItemResponses)
				{
					dto.ItemResponses.Add(GbItemResponseDtoMapper.ToDto(childDto));
				}
			}
			if (domain.TaxlineResponses != null)
			{
				foreach (var childDto in domain.TaxlineResponses)
				{
					dto.TaxlineResponses.Add(GbTaxlineResponseDtoMapper.ToDto(childDto));
				}
			}
			if (domain.AccountingRejections != null)
			{
				foreach (var childDto in domain.AccountingRejections)
				{
					dto.AccountingRejections.Add(GbAccountingRejectionDtoMapper.ToDto(childDto));
				}
			}
			return dto;
		}
	
	}
}
