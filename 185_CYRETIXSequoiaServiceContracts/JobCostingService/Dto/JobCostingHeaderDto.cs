/*
 * Job costing header as sent over the service: it can embed a job header, an agent inventory, a
 * QuanebexInventoryDto, a shipment or a consolidation alongside a parent identifier, a status,
 * chargeable weight, audit stamps, a finalised flag and the full list of charge lines. Each
 * ChargeLineDto in ChargeLines can point back to a header through its own
 * JobCostingHeaderIdentifier.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.AgentInventoryService.Dto;
using CYRETIX.Sequoia.Service.Contracts.ConsolidationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.QuanebexService.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.JobService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto
{
    [DataContract]
    [ProtoContract]
    public class JobCostingHeaderDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid JobCostingHeaderId { get; set; }

        /// <summary>
        /// Parent is only an identifier while the related records below are embedded whole, so
        /// serializing a header also serializes every nested object that is set.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public EntityIdentifierDto Parent { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public JobHeaderDto JobHeader { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public AgentInventoryDto AgentInventory { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public QuanebexInventoryDto QuanebexInventory { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public ShipmentDto Shipment { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public ConsolidationDto Consolidation { get; set; }

        [DataMember]
        [ProtoMember(80)]
        public JobCostingStatusLookupDto JobCostingStatus { get; set; }

        /// <summary>
        /// Nullable, so a missing weight stays distinct from zero.
        /// </summary>
        [DataMember]
        [ProtoMember(90)]
        public decimal? ChargeableWeight { get; set; }

        [DataMember]
        [ProtoMember(100)]
        public Guid CreatedBy { get; set; }

        [DataMember]
        [ProtoMember(110)]
        public DateTime CreatedOn { get; set; }

        [DataMember]
        [ProtoMember(120)]
        public Guid? ModifiedBy { get; set; }

        [DataMember]
        [ProtoMember(130)]
        public DateTime? ModifiedOn { get; set; }

        [DataMember]
        [ProtoMember(140)]
        public IList<ChargeLineDto> ChargeLines { get; set; }

        /// <summary>
        /// Non-nullable flag, so an omitted value reads as false.
        /// </summary>
        [DataMember]
        [ProtoMember(150)]
        public bool IsFinalised { get; set; }

        /// <summary>
        /// ChargeLines starts empty for new headers; protobuf-net writes nothing for an empty list,
        /// so a receiver built through this constructor sees empty rather than null.
        /// </summary>
        public JobCostingHeaderDto()
        {
            ChargeLines = new List<ChargeLineDto>();
        }
       
    }
}
