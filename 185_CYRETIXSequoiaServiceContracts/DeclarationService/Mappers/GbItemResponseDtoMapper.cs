using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using Omu.ValueInjecter;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers
{
    public static class GbItemResponseDtoMapper
    {
        public static IGbItemResponse ToDomain(this GbItemResponseDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IGbItemResponse>(dto.ItemResponseId);
            domain.InjectFrom(dto);
            // The three lists are replaced with new empty ones before filling, so the domain
            // collections are never null and hold only what this DTO supplies. For example, a null
            // AmendmentResponses and two TaxlineResponses give an empty amendment list and a
            // two-item taxline list in DTO order.
            domain.TaxlineResponses = new List<IGbTaxlineResponse>();
            domain.AmendmentResponses = new List<IGbAmendmentResponse>();
            domain.ItemAmendmentTaxlineResponses = new List<IGbItemAmendmentTaxlineResponse>();
            if (dto.AmendmentResponses != null)
            {
                foreach (var amendmentResponseDto in dto.AmendmentResponses)
                {
                    domain.AmendmentResponses.Add(GbAmendmentResponseDtoMapper.ToDomain(amendmentResponseDto, domainEntitiesProvider));
                }
            }
            if (dto.TaxlineResponses != null)
            {
                foreach (var taxlineResponseDto in dto.TaxlineResponses)
                {
                    domain.TaxlineResponses.Add(GbTaxlineResponseDtoMapper.ToDomain(taxlineResponseDto, domainEntitiesProvider));
                }
            }
            if (dto.ItemAmendmentTaxlineResponses != null)
            {
                foreach (var itemAmendmentTaxlineResponseDto in dto.ItemAmendmentTaxlineResponses)
                {
                    domain.ItemAmendmentTaxlineResponses.Add(GbItemAmendentTaxlineResponseMapper.ToDomain(itemAmendmentTaxlineResponseDto, domainEntitiesProvider));
                }
            }
            return domain;
        }

        public static GbItemResponseDto ToDto(this IGbItemResponse domain)
        {
            var dto = new GbItemResponseDto();
            dto.InjectFrom(domain);
            dto.ItemResponseId = domain.Id;
            if (domain.AmendmentResponses != null)
            {
                foreach (var amendmentResponseDomain in domain.AmendmentResponses)
                {
                    dto.AmendmentResponses.Add(GbAmendmentResponseDtoMapper.ToDto(amendmentResponseDomain));
                }
            }
            if (domain.TaxlineResponses != null)
            {
                foreach (var taxlineResponseDomain in domain.TaxlineResponses)
                {
                    dto.TaxlineResponses.Add(GbTaxlineResponseDtoMapper.ToDto(taxlineResponseDomain));
                }
            }
            if (domain.ItemAmendmentTaxlineResponses != null)
            {
                foreach (var itemAmendmentTaxlineResponseDomain in domain.ItemAmendmentTaxlineResponses)
                {
                    dto.ItemAmendmentTaxlineResponses.Add(GbItemAmendentTaxlineResponseMapper.ToDto(itemAmendmentTaxlineResponseDomain));
                }
            }
            return dto;
        }
    }
}
