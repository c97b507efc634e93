/*
 * Groups a list of external removal rows under one header that records the depositor, warehouse
 * authorisation, site, data file number and name, and who created the batch and when. The lookup
 * DTOs are nested members, serialised inside this message by both serializers.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto
{
    [DataContract]
    [ProtoContract]
    public class ExternalRemovalHeaderDto
    {
        [DataMember]
        [ProtoMember(5)]
        public Guid ExternalRemovalHeaderId { get; set; }
        [DataMember]
        [ProtoMember(10)]
        public AccountLookupDto Depositor { get; set; }
        [DataMember]
        [ProtoMember(20)]
        public WarehouseAuthorisationLookupDto WarehouseAuthorisation { get; set; }
        [DataMember]
        [ProtoMember(30)]
        public WarehouseSiteLookupDto Site { get; set; }
        [DataMember]
        [ProtoMember(50)]
        public string DataFileNumber { get; set; }
        [DataMember]
        [ProtoMember(60)]
        public string DataFileName { get; set; }
        [DataMember]
        [ProtoMember(70)]
        public Guid CreatedBy { get; set; }
        [DataMember]
        [ProtoMember(80)]
        public DateTime CreatedOn { get; set; }
        [DataMember]
        [ProtoMember(90)]
        public IList<ExternalRemovalRowDto> ExternalRemovalRows { get; set; }

        /// <summary>
        /// Starts ExternalRemovalRows as an empty list, so code that builds a header can add rows
        /// at once. protobuf-net runs this constructor and appends decoded rows to that list. An
        /// empty list writes nothing and reads back empty rather than null. DataContractSerializer
        /// does not run constructors, so on that path the list can be null if the message has no
        /// rows element.
        /// </summary>
        public ExternalRemovalHeaderDto()
        {
            ExternalRemovalRows = new List<ExternalRemovalRowDto>();
        }
    }
}
