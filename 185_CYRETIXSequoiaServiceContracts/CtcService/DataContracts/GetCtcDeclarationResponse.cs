using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts
{
    using System.Runtime.Serialization;
    using ProtoBuf;

    /// <summary>
    /// Response to a GetCtcDeclaration request
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetCtcDeclarationResponse
    {
        /// <summary>
        /// Gets or sets the CtcDeclaration
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public CtcDeclarationDto CtcDeclaration { get; set; }
    }
}
