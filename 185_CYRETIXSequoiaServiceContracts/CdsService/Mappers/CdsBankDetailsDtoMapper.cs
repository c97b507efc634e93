/*
 * Converts bank details between the service DTO and the domain entity in both directions.
 * ValueInjecter copies the properties whose names and types match.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers
{
    public static class CdsBankDetailsDtoMapper
    {
        public static ICdsBankDetails ToDomain(this CdsBankDetailsDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The DTO's CdsBankDetailsId is handed to the provider when the entity is created,
            // because injection matches by name and would not carry it to Id.
            var result = domainEntitiesProvider.CreateSequoiaEntity<ICdsBankDetails>(dto.CdsBankDetailsId);
            result.InjectFrom(dto);
            return result;
        }

        public static CdsBankDetailsDto ToDto(this ICdsBankDetails domain)
        {
            var result = new CdsBankDetailsDto();
            result.InjectFrom(domain);
            // Set by hand after injection, since name matching cannot link Id to CdsBankDetailsId.
            result.CdsBankDetailsId = domain.Id;
            return result;
        }
    }
}
