namespace CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts
{
    using System.Runtime.Serialization;
    using ProtoBuf;

    /// <summary>
    /// Request to get an ctcArrival
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetCtcArrivalRequest
    {
        /// <summary>
        /// Gets or sets the trader reference of the movement
        /// associated with the ctcArrival
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public string TraderReference { get; set; }

        /// <summary>
        /// Gets or sets the movement reference number
        /// of the ctcArrival
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public string MovementReferenceNumber { get; set; }
    }
}
