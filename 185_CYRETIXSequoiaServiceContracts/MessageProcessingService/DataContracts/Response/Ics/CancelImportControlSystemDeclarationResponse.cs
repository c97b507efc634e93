using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Response.Common;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Response.Ics
{
    /// <summary>
    /// The cancel import control system declaration response
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class CancelImportControlSystemDeclarationResponse : BaseResponse
    {
    }
}
