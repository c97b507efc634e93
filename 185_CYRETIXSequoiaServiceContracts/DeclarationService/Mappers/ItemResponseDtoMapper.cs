/*
 * Converts an item response and its tax line responses between DTO and domain form. ValueInjecter
 * copies the matching properties, and the key moves between ItemResponseId and Id.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using System.Linq;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers
{
    public static class ItemResponseDtoMapper
    {
        public static IItemResponse ToDomain(this ItemResponseDto itemResponseDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var itemResponse = domainEntitiesProvider.CreateSequoiaEntity<IItemResponse>(itemResponseDto.ItemResponseId);
            itemResponse.InjectFrom(itemResponseDto);
            itemResponse.Id = itemResponseDto.ItemResponseId;

            // A null TaxLineResponses on the DTO is skipped; otherwise each element is converted
            // with the same provider and appended.
            if (itemResponseDto.TaxLineResponses != null)
            {
                itemResponseDto.TaxLineResponses.ToList().ForEach(taxLineResponse =>
                    itemResponse.TaxLineResponses.Add(taxLineResponse.ToDomain(domainEntitiesProvider)));
            }

            return itemResponse;
        }

        public static ItemResponseDto ToDto(this IItemResponse itemResponse)
        {
            var itemResponseDto = new ItemResponseDto();
            itemResponseDto.InjectFrom(itemResponse);
            itemResponseDto.ItemResponseId = itemResponse.Id;

            // Here the domain's TaxLineResponses is enumerated with no null check, so it must be
            // non-null, and the DTO's collection must exist for Add.
            itemResponse.TaxLineResponses.ToList().ForEach(taxLineResponse =>
                itemResponseDto.TaxLineResponses.Add(taxLineResponse.ToDto()));

            return itemResponseDto;
        }
    }
}
