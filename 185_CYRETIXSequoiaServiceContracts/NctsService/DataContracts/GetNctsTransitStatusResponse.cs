/*
 * Reply that carries three plain strings, a status and two reference numbers, under protobuf tags
 * 10, 20 and 30.
 */
namespace CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts
{
    using System.Runtime.Serialization;
    using ProtoBuf;

    [DataContract]    
    [ProtoContract]
    public class GetNctsTransitStatusResponse
    {
        /// <summary>
        /// T+Status code from CP132
        /// </summary>
        [DataMember]    
        [ProtoMember(10)]
        public string TransitStatus { get; set; }

        /// <summary>
        /// Nothing in this type validates the string's format. An unset value stays null.
        /// </summary>
        [DataMember]    
        [ProtoMember(20)]
        public string LocalReferenceNumber { get; set; }

        /// <summary>
        /// Tag 30 follows the 10-step spacing used by the other members, which leaves room to add
        /// fields between tags later.
        /// </summary>
        [DataMember]    
        [ProtoMember(30)]
        public string MovementReferenceNumber { get; set; }
    }
}
