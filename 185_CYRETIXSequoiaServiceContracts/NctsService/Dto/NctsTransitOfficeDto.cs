/*
 * Data object that holds an id, a destination customs office string, an optional arrival time and
 * an integer order, marked for both serializers.
 */
namespace CYRETIX.Sequoia.Service.Contracts.NctsService.Dto
{
    using System;
    using System.Runtime.Serialization;
    using ProtoBuf;

    [DataContract]    
    [ProtoContract]
    public class NctsTransitOfficeDto
    {
        [DataMember]    
        [ProtoMember(10)]
        public Guid NctsTransitOfficeId { get; set; }
        
        [DataMember]    
        [ProtoMember(20)]
        public string DestinationCustomsOffice { get; set; }

        /// <summary>
        /// Nullable, so an arrival time that was never set stays null instead of DateTime.MinValue.
        /// </summary>
        [DataMember]    
        [ProtoMember(30)]
        public DateTime? ArrivalTime { get; set; }

        /// <summary>
        /// Plain int that defaults to 0. This type does not enforce ordering or uniqueness.
        /// </summary>
        [DataMember]    
        [ProtoMember(40)]
        public int Order { get; set; }
    }
}
