namespace CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts
{
    using System.Runtime.Serialization;
    using ProtoBuf;

    /// <summary>
    /// Request to delete ArrivalReport
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class DeleteCtcArrivalRequest
    {
        /// <summary>
        /// Gets or sets the trader refrence number
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public string TraderReferenceNumber { get; set; }

        /// <summary>
        /// Gets or sets the movemnet refrence number
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public string MovementReferenceNumber { get; set; }
    }
}
