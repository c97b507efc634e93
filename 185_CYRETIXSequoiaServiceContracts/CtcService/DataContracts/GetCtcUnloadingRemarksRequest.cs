namespace CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts
{
    using System.Runtime.Serialization;
    using ProtoBuf;

    /// <summary>
    /// Request to GetCtcUnloadingRemarks
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetCtcUnloadingRemarksRequest
    {
        /// <summary>
        /// Gets or sets the trader reference
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public string TraderReference { get; set; }

        /// <summary>
        /// Gets or sets the mrn of the ctc movement associated to the unloading remarks
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public string MovementReferenceNumber { get; set; }
    }
}
