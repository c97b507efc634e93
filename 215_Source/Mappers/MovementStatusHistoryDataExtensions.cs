/*
 * Converts movement status history between the domain entity, a data-layer record and a service
 * DTO. Each conversion copies matching properties by injection. The identifier is the only value
 * set by hand, because its name differs between the domain object and the record.
 */
namespace CYRETIX.Sequoia.NctsService.Mappers
{
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Common;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;
    using CYRETIX.Sequoia.Service.Contracts.NctsService.Dto;
    using Omu.ValueInjecter;
    using System;

    internal static class MovementStatusHistoryDataExtensions
    {
        internal static IMovementStatusHistoryData ToData(this Common.Domain.Entities.Ncts.IMovementStatusHistory domain)
        {
            IMovementStatusHistoryData data = new MovementStatusHistoryData();
            data.InjectFrom(domain);
            // The domain key is Id but the record key is NctsMovementStatusHistoryId, so injection
            // cannot copy it.
            data.NctsMovementStatusHistoryId = domain.Id;
            return data;
        }

        internal static MovementStatusHistoryDto ToDto(this IMovementStatusHistoryData data)
        {
            var dto = new MovementStatusHistoryDto();
            // Only properties with the same name and type on both sides reach the DTO.
            dto.InjectFrom(data);
            return dto;
        }

    }

    /// <summary>
    /// A plain property carrier that gives ToData a concrete IMovementStatusHistoryData to fill.
    /// </summary>
    class MovementStatusHistoryData : IMovementStatusHistoryData
    {
        public Guid NctsMovementStatusHistoryId { get; set; }

        public Guid NctsMovementId { get; set; }

        public string Status
        {
            get; set;
        }

        public string Details
        {
            get; set;
        }

        public DateTime EventTime
        {
            get; set;
        }
    }
}
