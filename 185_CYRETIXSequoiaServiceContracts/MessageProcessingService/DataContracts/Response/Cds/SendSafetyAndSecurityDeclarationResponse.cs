using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Response.Common;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Response.Cds
{
    /// <summary>
    /// The send safety and security declaration response
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class SendSafetyAndSecurityDeclarationResponse : BaseResponse
    {
    }
}
