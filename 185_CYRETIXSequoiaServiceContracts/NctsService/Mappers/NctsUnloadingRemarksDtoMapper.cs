/*
 * Maps unloading remarks between DTO and domain entity. ValueInjecter copies the flat properties
 * first. Then the item list and the movement, transport nationality, presentation office and
 * destination trader references are converted one by one through their own mappers, reusing the
 * entity provider for every nested entity. Null references and lists are skipped instead of
 * mapped.
 */
using System.Linq;

using Omu.ValueInjecter;

using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.NctsService.Dto;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Service.Contracts.NctsService.Mappers
{
	public static class NctsUnloadingRemarksDtoMapper
	{
		public static INctsUnloadingRemarks ToDomain(this NctsUnloadingRemarksDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			var domain = domainEntitiesProvider.CreateSequoiaEntity<INctsUnloadingRemarks>(dto.NctsUnloadingRemarksId);
			domain.InjectFrom(dto);

			if (dto.Items != null)
			{
				// Items are appended to the entity's existing collection, so anything already in
				// it stays and the order follows the DTO list.
				foreach (var i in dto.Items)
				{
					domain.Items.Add(i.ToDomain(domainEntitiesProvider));
				}
			}

			if (dto.Movement != null)
			{
				domain.Movement = dto.Movement.ToDomain(domainEntitiesProvider);
			}

			if (dto.NationalityOfMeansOfTransportAtDeparture != null)
			{
				domain.NationalityOfMeansOfTransportAtDeparture = dto.NationalityOfMeansOfTransportAtDeparture.ToDomain(domainEntitiesProvider);
			}

			if (dto.PresentationCustomsOffice != null)
			{
				domain.PresentationCustomsOffice = dto.PresentationCustomsOffice.ToDomain(domainEntitiesProvider);
			}

			if (dto.DestinationTrader != null)
			{
				domain.DestinationTrader = dto.DestinationTrader.ToDomain(domainEntitiesProvider);
			}

			return domain;
		}

		public static NctsUnloadingRemarksDto ToDto(this INctsUnloadingRemarks domain)
		{
			var dto = new NctsUnloadingRemarksDto();
			dto.InjectFrom(domain);
			dto.NctsUnloadingRemarksId = domain.Id;

			if (domain.Items != null && domain.Items.Any())
			{
				// Each domain item's ToDto result is added to the new DTO's Items list in order. A
				// null or empty list adds nothing.
				foreach (var i in domain.Items)
				{
					dto.Items.Add(i.ToDto());
				}
			}

			if (domain.Movement != null)
			{
				dto.Movement = domain.Movement.ToDto();
			}

			if (domain.NationalityOfMeansOfTransportAtDeparture != null)
			{
				dto.NationalityOfMeansOfTransportAtDeparture = domain.NationalityOfMeansOfTransportAtDeparture.ToDto();
			}

			if (domain.PresentationCustomsOffice != null)
			{
				dto.PresentationCustomsOffice = domain.PresentationCustomsOffice.ToDto();
			}

			if (domain.DestinationTrader != null)
			{
				dto.DestinationTrader = domain.DestinationTrader.ToDto();
			}

			return dto;
		}
	}
}
