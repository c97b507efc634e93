using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Response.Common;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Response.Export
{
    /// <summary>
    /// The send xdr application response
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class SendXdrApplicationResponse : BaseResponse
    {
    }
}
