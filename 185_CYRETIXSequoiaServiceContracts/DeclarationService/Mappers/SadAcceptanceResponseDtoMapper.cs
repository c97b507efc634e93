/*
 * Converts an ISadAcceptanceResponse to and from its DTO; there are no nested objects.
 * ValueInjecter copies the same-named properties, and the key is carried between
 * SadAcceptanceResponseId and Id.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers
{
    public static class SadAcceptanceResponseDtoMapper
    {
        public static ISadAcceptanceResponse ToDomain(this SadAcceptanceResponseDto sadAcceptanceResponseDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The provider creates the entity keyed by SadAcceptanceResponseId, and the explicit
            // Id assignment after injection keeps that key on Id.
            var sadAcceptanceResponse = domainEntitiesProvider.CreateSequoiaEntity<ISadAcceptanceResponse>(sadAcceptanceResponseDto.SadAcceptanceResponseId);
            sadAcceptanceResponse.InjectFrom(sadAcceptanceResponseDto);
            sadAcceptanceResponse.Id = sadAcceptanceResponseDto.SadAcceptanceResponseId;

            return sadAcceptanceResponse;
        }

        public static SadAcceptanceResponseDto ToDto(this ISadAcceptanceResponse sadAcceptanceResponse)
        {
            var sadAcceptanceResponseDto = new SadAcceptanceResponseDto();
            sadAcceptanceResponseDto.InjectFrom(sadAcceptanceResponse);
            sadAcceptanceResponseDto.SadAcceptanceResponseId = sadAcceptanceResponse.Id;

            return sadAcceptanceResponseDto;
        }
    }
}
