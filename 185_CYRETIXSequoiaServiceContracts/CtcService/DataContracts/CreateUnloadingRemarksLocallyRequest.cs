namespace CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts
{
    using System.Runtime.Serialization;
    using ProtoBuf;

    /// <summary>
    /// Request to create UnloadingRemarks Locally
    /// </summary>
    public class CreateUnloadingRemarksLocallyRequest
    {
        /// <summary>
        /// Gets or sets the trader reference
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public string TraderReference { get; set; }

        /// <summary>
        /// Gets or sets the movement reference
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public string MovementReference { get; set; }
    }
}
