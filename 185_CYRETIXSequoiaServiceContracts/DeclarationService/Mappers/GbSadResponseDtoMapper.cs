/*
 * Maps the top-level SAD response, which holds at most one acceptance response and a collection of
 * error responses, between DTO and domain form. After InjectFrom and the id copy, the acceptance
 * response goes to GbSadAcceptanceResponseDtoMapper and each error response to
 * GbSadErrorResponseDtoMapper. Converting one SAD response therefore also walks the whole
 * acceptance response graph beneath it.
 */
using System.Collections.Generic;
using System.ServiceModel;

using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using Omu.ValueInjecter;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers
{
	public static class GbSadResponseDtoMapper
	{
        public static IGbSadResponse ToDomain(this GbSadResponseDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			var domain = domainEntitiesProvider.CreateSequoiaEntity<IGbSadResponse>(dto.GbSadResponseId);
			domain.InjectFrom(dto);
			
			// The list is assigned before the loop, so it exists and is empty even when the DTO
			// sends no error responses.
			domain.SadErrorResponses = new List<IGbSadErrorResponse>();
			if (dto.SadAcceptanceResponse != null)
			{
				domain.SadAcceptanceResponse = GbSadAcceptanceResponseDtoMapper.ToDomain(dto.SadAcceptanceResponse, domainEntitiesProvider);
			}
			if (dto.SadErrorResponses != null)
			{
				foreach (var childDto in dto.SadErrorResponses)
				{
					domain.SadErrorResponses.Add(GbSadErrorResponseDtoMapper.ToDomain(childDto, domainEntitiesProvider));
				}
			}
			return domain;
		}

		public static GbSadResponseDto ToDto(this IGbSadResponse domain)
		{
			var dto = new GbSadResponseDto();
			dto.InjectFrom(domain);
			dto.GbSadResponseId = domain.Id;
			
			if (domain.SadAcceptanceResponse != null)
			{
				dto.SadAcceptanceResponse = GbSadAcceptanceResponseDtoMapper.ToDto(domain.SadAcceptanceResponse);
			}
			
			// Error responses are appended to the DTO's own SadErrorResponses list, which is not
			// replaced here. A null domain collection adds nothing.
			if (domain.SadErrorResponses != null)
			{
				foreach (var childDto in domain.SadErrorResponses)
				{	
					dto.SadErrorResponses.Add(GbSadErrorResponseDtoMapper.ToDto(childDto));
				}
			}
			return dto;
		}
	
	}
}
