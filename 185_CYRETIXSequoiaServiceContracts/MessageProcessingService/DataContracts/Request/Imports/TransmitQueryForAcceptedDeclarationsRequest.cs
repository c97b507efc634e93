using System.Collections.Generic;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Request.Imports
{
    /// <summary>
    /// The transmit query for accepted delarations request /> type
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class TransmitQueryForAcceptedDeclarationsRequest
    {
        /// <summary>
        /// Gets or sets a list of <see cref="GbDeclarationIdentifierDto"/>
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<GbDeclarationIdentifierDto> DeclarationQueryCriteria { get; set; }
    }
}
