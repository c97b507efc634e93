/*
 * Request message that names an unloading-remarks record by identifier and attaches a list of
 * error strings to it.
 */
namespace CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
    using ProtoBuf;

    [DataContract]    
    [ProtoContract]
    public class AddUnloadingRemarksErrorRequest
    {
        [DataMember]    
        [ProtoMember(10)]
        public EntityIdentifierDto NctsUnloadingRemarksIdentifier { get; set; }

        /// <summary>
        /// protobuf-net writes nothing for a null or an empty list, so a receiver cannot tell the
        /// two apart.
        /// </summary>
        [DataMember]    
        [ProtoMember(20)]
        public List<string> MessageErrors { get; set; }
    }
}
