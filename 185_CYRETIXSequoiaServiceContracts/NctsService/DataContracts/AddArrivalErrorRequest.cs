/*
 * Request message that names an arrival by identifier and carries a list of error strings for it.
 * It is marked for both DataContractSerializer and protobuf-net.
 */
namespace CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
    using ProtoBuf;

    [DataContract]    
    [ProtoContract]
    public class AddArrivalErrorRequest
    {
        /// <summary>
        /// protobuf-net matches this field by tag 10, not by property name.
        /// </summary>
        [DataMember]    
        [ProtoMember(10)]
        public EntityIdentifierDto NctsArrivalIdentifier { get; set; }

        [DataMember]    
        [ProtoMember(20)]
        public List<string> MessageErrors { get; set; }
    }
}
