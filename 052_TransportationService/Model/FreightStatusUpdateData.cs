/*
 * Stores a freight status update message with its parent held as a bare Guid plus a type code, and
 * converts it both ways. ToData copies matching properties and takes the parent's Id. ToDto
 * rebuilds the parent as an entity identifier whose type is chosen from ParentEntityType.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.TransportationService.Model
{
    internal class FreightStatusUpdateData : IFreightStatusUpdateData
    {
        #region Implementation of IFreightStatusUpdateData

        public Guid FreightStatusUpdateId { get; set; }
        public Guid ParentId { get; set; }

        public string ParentEntityType { get; set; }

        public string AirWaybillPrefix { get; set; }
        public string AirWaybillMaster { get; set; }
        public string Origin { get; set; }
        public string Destination { get; set; }
        public string MessageContent { get; set; }
        public int MessageId { get; set; }

        #endregion
    }

    public static class FreightStatusUpdateExtensions
    {
        public static IFreightStatusUpdateData ToData(this IFreightStatusUpdateMessage domain)
        {
            IFreightStatusUpdateData data = new FreightStatusUpdateData();
            data.InjectFrom(domain);
            data.FreightStatusUpdateId = domain.Id;
            // A message without a parent is stored with Guid.Empty as ParentId. ParentEntityType
            // is not set here; it gets a value only if injection finds a matching property on the
            // message.
            data.ParentId = domain.Parent != null ? domain.Parent.Id : Guid.Empty;
            return data;
        }

        public static FreightStatusUpdateMessageDto ToDto(this IFreightStatusUpdateData data)
        {
            FreightStatusUpdateMessageDto dto = new FreightStatusUpdateMessageDto();
            dto.InjectFrom(data);
            // Only "S" maps to IShipment. Any other code, including null, maps to IConsolidation,
            // so "C" gives the type name "IConsolidation".
            dto.Parent = new EntityIdentifierDto()
            {
                EntityType = data.ParentEntityType == "S" ? typeof(IShipment).Name : typeof(IConsolidation).Name,
                EntityId = data.ParentId
            };
            return dto;
        }
    }
}
