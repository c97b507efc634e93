namespace CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts
{
    using System.Runtime.Serialization;
    using ProtoBuf;

    /// <summary>
    /// Request to create a new ctc movement
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class CreateMovementLocallyRequest
    {
        /// <summary>
        /// Gets or sets the trader reference
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public string TraderReference { get; set; }
    }
}
