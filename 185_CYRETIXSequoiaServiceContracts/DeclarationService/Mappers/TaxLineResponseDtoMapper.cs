/*
 * Converts a single tax line response between DTO and domain form. It has no children, so
 * ValueInjecter copies the matching properties and the key is moved between TaxLineResponseId and
 * Id.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers
{
    public static class TaxLineResponseDtoMapper
    {
        public static ITaxLineResponse ToDomain(this TaxLineResponseDto taxLineResponseDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var taxLineResponse = domainEntitiesProvider.CreateSequoiaEntity<ITaxLineResponse>(taxLineResponseDto.TaxLineResponseId);
            taxLineResponse.InjectFrom(taxLineResponseDto);
            // Assigned after InjectFrom so that Id holds TaxLineResponseId; for example,
            // TaxLineResponseId 3 gives Id 3.
            taxLineResponse.Id = taxLineResponseDto.TaxLineResponseId;

            return taxLineResponse;
        }

        public static TaxLineResponseDto ToDto(this ITaxLineResponse taxLineResponse)
        {
            var taxLineResponseDto = new TaxLineResponseDto();
            taxLineResponseDto.InjectFrom(taxLineResponse);
            // The reverse assignment, done after injection for the same reason.
            taxLineResponseDto.TaxLineResponseId = taxLineResponse.Id;

            return taxLineResponseDto;
        }
    }
}
