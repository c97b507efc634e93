namespace CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts
{
    using System;
    using System.Runtime.Serialization;
    using ProtoBuf;

    /// <summary>
    /// Response to a Create unloading remarks request
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class CreateUnloadingRemarksLocallyResponse
    {
        /// <summary>
        /// Gets or sets the ctc unloading remarks id
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid CtcUnloadingRemarksId { get; set; }
    }
}
