using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class TransferBatchStatusLookupDtoMapper
    {
        public static ITransferBatchStatusLookup ToDomain(this TransferBatchStatusLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var transferBatchStatusLookup = domainEntitiesProvider.CreateSequoiaEntity<ITransferBatchStatusLookup>(dto.Id);
            // Dto values overwrite the matching properties of the entity the provider just
            // created.
            transferBatchStatusLookup.InjectFrom(dto);

            return transferBatchStatusLookup;
        }

        public static TransferBatchStatusLookupDto ToDto(this ITransferBatchStatusLookup domain)
        {
            var dto = new TransferBatchStatusLookupDto();
            dto.InjectFrom(domain);
            // Ensures the dto's Id equals domain.Id whatever the name-matched copy did.
            dto.Id = domain.Id;
            return dto;
        }
    }
}
