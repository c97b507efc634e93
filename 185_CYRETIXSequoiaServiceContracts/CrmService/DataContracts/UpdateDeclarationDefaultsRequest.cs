namespace CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts
{
    using System.Runtime.Serialization;

    using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;

    using global::ProtoBuf;

    /// <summary>
    /// Update account Declaration Defaults request data contract.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class UpdateDeclarationDefaultsRequest
    {
        /// <summary>
        /// Gets or sets the declaration defaults data carried by the request.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public DeclarationDefaultDataDto DeclarationDefaults { get; set; }
    }
}
