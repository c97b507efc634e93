namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts
{
    /// <summary>
    /// Contains the information necessary to save unloading remarks
    /// </summary>
    [ProtoBuf.ProtoContract]
    [System.Runtime.Serialization.DataContract]
    public class SaveHeliosCtcUnloadingRemarksRequest
    {
        /// <summary>
        /// The unloading remarks to be saved.
        /// </summary>
        [ProtoBuf.ProtoMember(10)]
        [System.Runtime.Serialization.DataMember]
        public string UnloadingRemarksToSave { get; set; }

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
