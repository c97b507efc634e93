using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.Mappers
{
    /// <summary>
    /// Mapper class for converting Transfer Batch Dtos to/from the domain layer.
    /// </summary>
    public static class TransferBatchDtoMapper
    {
        /// <summary>
        /// Converts a Transfer Batch DTO to a domain layer object
        /// </summary>
        /// <param name="dto">The dto object</param>
        /// <param name="domainEntitiesProvider"> </param>
        /// <returns>The domain layer object</returns>
        public static ITransferBatch ToDomain(this TransferBatchDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ITransferBatch>(dto.TransferBatchId);

            domain.InjectFrom(dto);

            if (dto.TransferBatchHistory != null)
                foreach (var history in dto.TransferBatchHistory)
                    domain.TransferBatchHistory.Add(history.ToDomain(domainEntitiesProvider));
            if (dto.TransferBatchStatus != null)
                domain.TransferBatchStatus = dto.TransferBatchStatus.ToDomain(domainEntitiesProvider);
            if (dto.AccountingSystem != null)
                domain.AccountingSystem = dto.AccountingSystem.ToDomain(domainEntitiesProvider);

            return domain;
        }

        /// <summary>
        /// Converts a Transfer Batch domain object to a dto item
        /// </summary>
        /// <param name="domain">The domain object</param>
        /// <returns>The dto object</returns>
        public static TransferBatchDto ToDto(this ITransferBatch domain)
        {
            var dto = new TransferBatchDto();
            dto.InjectFrom(domain);

            dto.TransferBatchId = domain.Id;

            if (domain.TransferBatchHistory != null && domain.TransferBatchHistory.Any())
                foreach (var history in domain.TransferBatchHistory)
                    dto.TransferBatchHistory.Add(history.ToDto());
            if (domain.TransferBatchStatus != null)
                dto.TransferBatchStatus = domain.TransferBatchStatus.ToDto();
            if (domain.AccountingSystem != null)
                dto.AccountingSystem = domain.AccountingSystem.ToDto();

            return dto;
        }
    }

    /// <summary>
    /// Mapper class for converting Transfer Batch History DTOs to/from the domain layer.
    /// </summary>
    public static class TransferBatchHistoryDtoMapper
    {
        /// <summary>
        /// Converts a transfer batch history dto to a domain layer history object
        /// </summary>
        /// <param name="dto">The dto object</param>
        /// <param name="domainEntitiesProvider"> </param>
        /// <returns>The domain layer object</returns>
        public static ITransferBatchHistory ToDomain(this TransferBatchHistoryDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ITransferBatchHistory>(dto.TransferBatchHistoryId);

            domain.InjectFrom(dto);

            return domain;
        }

        /// <summary>
        /// Converts a transfer batch history domain object to a dto history record
        /// </summary>
        /// <param name="domain">The domain object</param>
        /// <returns>The dto object</returns>
        public static TransferBatchHistoryDto ToDto(this ITransferBatchHistory domain)
        {
            var dto = new TransferBatchHistoryDto();
            dto.InjectFrom(domain);

            dto.TransferBatchHistoryId = domain.Id;

            return dto;
        }
    }
}
