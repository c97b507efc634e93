using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Request.Cds
{
    /// <summary>
    /// Represents a response to send a Declaration Amendment.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class SendCdsDeclarationAmendmentResponse
    {
    }
}
