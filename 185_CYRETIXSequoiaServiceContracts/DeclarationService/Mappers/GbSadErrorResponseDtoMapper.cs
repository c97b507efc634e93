/*
 * Converts a SAD error response between DTO and domain entity using only InjectFrom for the
 * fields, plus a hand copy of the id because SadErrorResponseId and Id differ in name. No nested
 * lookups or children are mapped.
 */
using System.ServiceModel;

using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using Omu.ValueInjecter;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers
{
	public static class GbSadErrorResponseDtoMapper
	{
        /// <summary>
        /// The entity comes from the provider keyed by SadErrorResponseId, before the fields are
        /// injected.
        /// </summary>
        public static IGbSadErrorResponse ToDomain(this GbSadErrorResponseDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			var domain = domainEntitiesProvider.CreateSequoiaEntity<IGbSadErrorResponse>(dto.SadErrorResponseId);
			domain.InjectFrom(dto);
			
			return domain;
		}

		public static GbSadErrorResponseDto ToDto(this IGbSadErrorResponse domain)
		{
			var dto = new GbSadErrorResponseDto();
			dto.InjectFrom(domain);
			dto.SadErrorResponseId = domain.Id;

			return dto;
		}
	
	}
}
