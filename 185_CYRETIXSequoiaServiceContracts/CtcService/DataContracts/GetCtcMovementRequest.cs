namespace CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts
{
    using System.Runtime.Serialization;
    using ProtoBuf;

    /// <summary>
    /// Request to get an ctcMovement
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetCtcMovementRequest
    {
        /// <summary>
        /// Gets or sets the trader reference
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public string TraderReference { get; set; }
    }
}
