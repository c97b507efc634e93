using Omu.ValueInjecter;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers
{
	public static class GbDeclarationDtoMapper
	{
		/// <summary>
		/// There are no argument checks: a null dto or provider throws at its first dereference in
		/// the next line.
		/// </summary>
		public static IGbDeclaration ToDomain(this GbDeclarationDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			// The entity's identity comes only from this factory call; nothing later in this
			// method assigns entity.Id explicitly.
			var entity = domainEntitiesProvider.CreateSequoiaEntity<IGbDeclaration>(dto.DeclarationId);
			// Runs before the hand-written mappings below, so those assignments replace any value
			// the injection set under the same names.
			entity.InjectFrom(dto);
			// A collection is skipped when it is null on the DTO. Otherwise its items are mapped
			// one by one and appended to the entity's collection, which must already exist because
			// nothing here creates it. For example, a DTO with three AiStatements adds three
			// entities, placed after any the provider-built entity already held.
			if (dto.AiStatements != null)
			{
				foreach (var item in dto.AiStatements)
				{
					entity.AiStatements.Add(item.ToDomain(domainEntitiesProvider));
				}
			}
			if (dto.Documents != null)
			{
				foreach (var item in dto.Documents)
				{
					entity.Documents.Add(item.ToDomain(domainEntitiesProvider));
				}
			}
			if (dto.Seals != null)
			{
				foreach (var item in dto.Seals)
				{
					entity.Seals.Add(item.ToDomain(domainEntitiesProvider));
				}
			}
			if (dto.RoutingCountries != null)
			{
				foreach (var item in dto.RoutingCountries)
				{
					entity.RoutingCountries.Add(item.ToDomain(domainEntitiesProvider));
				}
			}
			if (dto.Items != null)
			{
				foreach (var item in dto.Items)
				{
					entity.Items.Add(item.ToDomain(domainEntitiesProvider));
				}
			}
			// Single nested objects follow the same rule: a null on the DTO leaves the entity
			// property as the factory and the injection left it, rather than clearing it.
			if(dto.Consignee != null)
			{
				entity.Consignee = dto.Consignee.ToDomain(domainEntitiesProvider);
			}
			if(dto.Consignor != null)
			{
				entity.Consignor = dto.Consignor.ToDomain(domainEntitiesProvider);
			}
			if(dto.Declarant != null)
			{
				entity.Declarant = dto.Declarant.ToDomain(domainEntitiesProvider);
			}
			if(dto.Premises != null)
			{
				entity.Premises = dto.Premises.ToDomain(domainEntitiesProvider);
			}
			if(dto.OfficeOfExit != null)
			{
				entity.OfficeOfExit = dto.OfficeOfExit.ToDomain(domainEntitiesProvider);
			}
			if(dto.SupervisingOffice != null)
			{
				entity.SupervisingOffice = dto.SupervisingOffice.ToDomain(domainEntitiesProvider);
			}
			if(dto.DeclarationType != null)
			{
				entity.DeclarationType = dto.DeclarationType.ToDomain(domainEntitiesProvider);
			}
			if(dto.DeclarationCurrency != null)
			{
				entity.DeclarationCurrency = dto.DeclarationCurrency.ToDomain(domainEntitiesProvider);
			}
			if(dto.InvoiceAmountCurrency != null)
			{
				entity.InvoiceAmountCurrency = dto.InvoiceAmountCurrency.ToDomain(domainEntitiesProvider);
			}
			if(dto.TransportModeAtBorder != null)
			{
				entity.TransportModeAtBorder = dto.TransportModeAtBorder.ToDomain(domainEntitiesProvider);
			}
			if(dto.InlandTransportMode != null)
			{
				entity.InlandTransportMode = dto.InlandTransportMode.ToDomain(domainEntitiesProvider);
			}
			if(dto.DeclarantRepresentation != null)
			{
				entity.DeclarantRepresentation = dto.DeclarantRepresentation.ToDomain(domainEntitiesProvider);
			}
			if(dto.TransportMethodOfPayment != null)
			{
				entity.TransportMethodOfPayment = dto.TransportMethodOfPayment.ToDomain(domainEntitiesProvider);
			}
			if(dto.DeclarantBadge != null)
			{
				entity.DeclarantBadge = dto.DeclarantBadge.ToDomain(domainEntitiesProvider);
			}
			if(dto.DispatchCountry != null)
			{
				entity.DispatchCountry = dto.DispatchCountry.ToDomain(domainEntitiesProvider);
			}
			if(dto.DestinationCountry != null)
			{
				entity.DestinationCountry = dto.DestinationCountry.ToDomain(domainEntitiesProvider);
			}
			if(dto.TransportCountry != null)
			{
				entity.TransportCountry = dto.TransportCountry.ToDomain(domainEntitiesProvider);
			}
			if(dto.GoodsLocationCountry != null)
			{
				entity.GoodsLocationCountry = dto.GoodsLocationCountry.ToDomain(domainEntitiesProvider);
			}
			if(dto.GoodsLocationPort != null)
			{
				entity.GoodsLocationPort = dto.GoodsLocationPort.ToDomain(domainEntitiesProvider);
			}
			if(dto.GoodsLocationShed != null)
			{
				entity.GoodsLocationShed = dto.GoodsLocationShed.ToDomain(domainEntitiesProvider);
			}
			if(dto.ValueBuildUp != null)
			{
				entity.ValueBuildUp = dto.ValueBuildUp.ToDomain(domainEntitiesProvider);
			}
			if(dto.SadResponse != null)
			{
				entity.SadResponse = dto.SadResponse.ToDomain(domainEntitiesProvider);
			}
			if(dto.SadAcceptanceSummary != null)
			{
				entity.SadAcceptanceSummary = dto.SadAcceptanceSummary.ToDomain(domainEntitiesProvider);
			}
			if(dto.TypeSubDivision != null)
			{
				entity.TypeSubDivision = dto.TypeSubDivision.ToDomain(domainEntitiesProvider);
			}
			if(dto.WarehouseSite != null)
			{
				entity.WarehouseSite = dto.WarehouseSite.ToDomain(domainEntitiesProvider);
			}
			// Only a flag equal to true becomes FecFailure.Clearance, and any other value becomes
			// None. So TransportCountryFecFailure true yields Clearance, while
			// DispatchCountryFecFailure false yields None.
			entity.TransportCountryFecFailure = dto.TransportCountryFecFailure == true ? FecFailure.Clearance : FecFailure.None;
			entity.DestinationCountryFecFailure = dto.DestinationCountryFecFailure == true ? FecFailure.Clearance : FecFailure.None;
			entity.DispatchCountryFecFailure = dto.DispatchCountryFecFailure == true ? FecFailure.Clearance : FecFailure.None;
			return entity;
		}

		/// <summary>
		/// There is no null check on domain; a null domain throws no later than the read of
		/// domain.Id.
		/// </summary>
		public static GbDeclarationDto ToDto(this IGbDeclaration domain)
		{
			// The DTO's collections must be created by its constructor, since the loops below call
			// Add on them without creating them.
			var dto = new GbDeclarationDto();
			dto.InjectFrom(domain);
			// The entity keeps its key in Id while the DTO exposes it as DeclarationId, so the key
			// is copied by hand after the injection.
			dto.DeclarationId = domain.Id;
			if (domain.AiStatements != null)
			{
				foreach (var item in domain.AiStatements)
				{
					dto.AiStatements.Add(item.ToDto());
				}
			}
			if (domain.Documents != null)
			{
				foreach (var item in domain.Documents)
				{
					dto.Documents.Add(item.ToDto());
				}
			}
			if (domain.Seals != null)
			{
				foreach (var item in domain.Seals)
				{
					dto.Seals.Add(item.ToDto());
				}
			}
			if (domain.RoutingCountries != null)
			{
				foreach (var item in domain.RoutingCountries)
				{
					dto.RoutingCountries.Add(item.ToDto());
				}
			}
			if (domain.Items != null)
			{
				foreach (var item in domain.Items)
				{
					dto.Items.Add(item.ToDto());
				}
			}
			if(domain.Consignee != null)
			{
				dto.Consignee = domain.Consignee.ToDto();
			}
			if(domain.Consignor != null)
			{
				dto.Consignor = domain.Consignor.ToDto();
			}
			if(domain.Declarant != null)
			{
				dto.Declarant = domain.Declarant.ToDto();
			}
			if(domain.Premises != null)
			{
				dto.Premises = domain.Premises.ToDto();
			}
			if(domain.OfficeOfExit != null)
			{
				dto.OfficeOfExit = domain.OfficeOfExit.ToDto();
			}
			if(domain.SupervisingOffice != null)
			{
				dto.SupervisingOffice = domain.SupervisingOffice.ToDto();
			}
			if(domain.DeclarationType != null)
			{
				dto.DeclarationType = domain.DeclarationType.ToDto();
			}
			if(domain.DeclarationCurrency != null)
			{
				dto.DeclarationCurrency = domain.DeclarationCurrency.ToDto();
			}
			if(domain.InvoiceAmountCurrency != null)
			{
				dto.InvoiceAmountCurrency = domain.InvoiceAmountCurrency.ToDto();
			}
			if(domain.TransportModeAtBorder != null)
			{
				dto.TransportModeAtBorder = domain.TransportModeAtBorder.ToDto();
			}
			if(domain.InlandTransportMode != null)
			{
				dto.InlandTransportMode = domain.InlandTransportMode.ToDto();
			}
			if(domain.DeclarantRepresentation != null)
			{
				dto.DeclarantRepresentation = domain.DeclarantRepresentation.ToDto();
			}
			if(domain.TransportMethodOfPayment != null)
			{
				dto.TransportMethodOfPayment = domain.TransportMethodOfPayment.ToDto();
			}
			if(domain.DeclarantBadge != null)
			{
				dto.DeclarantBadge = domain.DeclarantBadge.ToDto();
			}
			if(domain.DispatchCountry != null)
			{
				dto.DispatchCountry = domain.DispatchCountry.ToDto();
			}
			if(domain.DestinationCountry != null)
			{
				dto.DestinationCountry = domain.DestinationCountry.ToDto();
			}
			if(domain.TransportCountry != null)
			{
				dto.TransportCountry = domain.TransportCountry.ToDto();
			}
			if(domain.GoodsLocationCountry != null)
			{
				dto.GoodsLocationCountry = domain.GoodsLocationCountry.ToDto();
			}
			if(domain.GoodsLocationPort != null)
			{
				dto.GoodsLocationPort = domain.GoodsLocationPort.ToDto();
			}
			if(domain.GoodsLocationShed != null)
			{
				dto.GoodsLocationShed = domain.GoodsLocationShed.ToDto();
			}
			if(domain.ValueBuildUp != null)
			{
				dto.ValueBuildUp = domain.ValueBuildUp.ToDto();
			}
			if(domain.SadResponse != null)
			{
				dto.SadResponse = domain.SadResponse.ToDto();
			}
			if(domain.SadAcceptanceSummary != null)
			{
				dto.SadAcceptanceSummary = domain.SadAcceptanceSummary.ToDto();
			}
			if(domain.TypeSubDivision != null)
			{
				dto.TypeSubDivision = domain.TypeSubDivision.ToDto();
			}
			if(domain.WarehouseSite != null)
			{
				dto.WarehouseSite = domain.WarehouseSite.ToDto();
			}
			dto.TransportCountryFecFailure = domain.TransportCountryFecFailure == FecFailure.Clearance ? true : false;
			dto.DestinationCountryFecFailure = domain.DestinationCountryFecFailure == FecFailure.Clearance ? true : false;
			dto.DispatchCountryFecFailure = domain.DispatchCountryFecFailure == FecFailure.Clearance ? true : false;
			return dto;
		}
	}
}
