namespace CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts
{
    using System;
    using System.Runtime.Serialization;
    using ProtoBuf;

    /// <summary>
    /// Response following a create ctc movement action
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class CreateMovementLocallyResponse
    {
        /// <summary>
        /// Gets or sets the id of the movement created
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid MovementId { get; set; }
    }
}
