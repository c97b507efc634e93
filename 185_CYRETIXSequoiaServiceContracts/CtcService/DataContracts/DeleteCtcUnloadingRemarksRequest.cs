namespace CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts
{
    using System.Runtime.Serialization;
    using ProtoBuf;

    /// <summary>
    /// Request to delete UnloadingRemarks
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class DeleteCtcUnloadingRemarksRequest
    {
        /// <summary>
        /// Gets or sets the trader reference number
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public string TraderReferenceNumber { get; set; }

        /// <summary>
        /// Gets or sets the movement reference number
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public string MovementReferenceNumber { get; set; }
    }
}
