namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts
{
    /// <summary>
    /// Contains the information necessary to save a CTC Arrival.
    /// </summary>
    [ProtoBuf.ProtoContract]
    [System.Runtime.Serialization.DataContract]
    public class SaveHeliosCtcArrivalRequest
    {
        /// <summary>
        /// The Arrival to be saved.
        /// </summary>
        [ProtoBuf.ProtoMember(10)]
        [System.Runtime.Serialization.DataMember]
        public string ArrivalToSave { get; set; }

        /// <summary>
        /// The trader reference.
        /// </summary>
        [ProtoBuf.ProtoMember(20)]
        [System.Runtime.Serialization.DataMember]
        public string TraderReference { get; set; }

        /// <summary>
        /// The movement reference number.
        /// </summary>
        [ProtoBuf.ProtoMember(30)]
        [System.Runtime.Serialization.DataMember]
        public string MovementReferenceNumber { get; set; }
    }
}
