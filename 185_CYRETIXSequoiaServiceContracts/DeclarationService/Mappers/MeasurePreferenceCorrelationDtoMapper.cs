/*
 * Converts a measure preference correlation between DTO and domain entity. It maps the same four
 * lookups as the measure document mapper (CPC measure group, CPC measure type, tax rate and
 * preference code), each only when non-null. This happens after InjectFrom has copied the fields
 * whose names and types match. The id is copied by hand between MeasurePreferenceCorrelationId and
 * Id because the names differ.
 */
using System.ServiceModel;

using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using Omu.ValueInjecter;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers
{
	public static class MeasurePreferenceCorrelationDtoMapper
	{
        public static IMeasurePreferenceCorrelation ToDomain(this MeasurePreferenceCorrelationDto dto, IDomainEntitiesProvider domainEntitiesProvider)
		{
			// The provider creates the entity keyed by MeasurePreferenceCorrelationId, and the
			// same provider is then passed to each lookup mapper.
			var domain = domainEntitiesProvider.CreateSequoiaEntity<IMeasurePreferenceCorrelation>(dto.MeasurePreferenceCorrelationId);
			domain.InjectFrom(dto);
			
			if (dto.CpcMeasureGroup != null)
			{
				domain.CpcMeasureGroup = CpcMeasureGroupLookupDtoMapper.ToDomain(dto.CpcMeasureGroup, domainEntitiesProvider);
			}
			if (dto.CpcMeasureType != null)
			{
				domain.CpcMeasureType = CpcMeasureTypeLookupDtoMapper.ToDomain(dto.CpcMeasureType, domainEntitiesProvider);
			}
			if (dto.TaxRate != null)
			{
				domain.TaxRate = TaxRateLookupDtoMapper.ToDomain(dto.TaxRate, domainEntitiesProvider);
			}
			if (dto.PreferenceCode != null)
			{
				domain.PreferenceCode = PreferenceCodeLookupDtoMapper.ToDomain(dto.PreferenceCode, domainEntitiesProvider);
			}
			return domain;
		}

		public static MeasurePreferenceCorrelationDto ToDto(this IMeasurePreferenceCorrelation domain)
		{
			// Here the id is set in the initializer before InjectFrom runs, the reverse of the
			// other mappers' order. A domain property also named MeasurePreferenceCorrelationId,
			// with the same type, would therefore overwrite it.
			var dto = new MeasurePreferenceCorrelationDto{ MeasurePreferenceCorrelationId = domain.Id };
			dto.InjectFrom(domain);
			if (domain.CpcMeasureGroup != null)
			{
				dto.CpcMeasureGroup = CpcMeasureGroupLookupDtoMapper.ToDto(domain.CpcMeasureGroup);
			}
			if (domain.CpcMeasureType != null)
			{
				dto.CpcMeasureType = CpcMeasureTypeLookupDtoMapper.ToDto(domain.CpcMeasureType);
			}
			if (domain.TaxRate != null)
			{
				dto.TaxRate = TaxRateLookupDtoMapper.ToDto(domain.TaxRate);
			}
			if (domain.PreferenceCode != null)
			{
				dto.PreferenceCode = PreferenceCodeLookupDtoMapper.ToDto(domain.PreferenceCode);
			}
			return dto;
		}
	
	}
}
