namespace CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts
{
    using System;
    using System.Runtime.Serialization;
    using ProtoBuf;

    /// <summary>
    /// Response containing creation result for a ctc declaration locally
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class CreateDeclarationLocallyResponse
    {
        /// <summary>
        /// Gets or sets the id of the ctc declaration that was created
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid CtcDeclarationId { get; set; }
    }
}
