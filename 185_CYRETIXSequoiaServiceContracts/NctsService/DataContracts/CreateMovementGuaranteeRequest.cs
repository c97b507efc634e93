/*
 * Request message that pairs a guarantee reference string with a movement identifier, under
 * protobuf tags 10 and 20.
 */
namespace CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts
{
    using System.Runtime.Serialization;
    using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
    using ProtoBuf;

    [DataContract]    
    [ProtoContract]
    public class CreateMovementGuaranteeRequest
    {
        /// <summary>
        /// Plain string. Nothing in this type checks its format or emptiness.
        /// </summary>
        [DataMember]    
        [ProtoMember(10)]
        public string GuaranteeReference { get; set; }

        [DataMember]    
        [ProtoMember(20)]
        public EntityIdentifierDto NctsMovementIdentifier { get; set; }
    }
}
