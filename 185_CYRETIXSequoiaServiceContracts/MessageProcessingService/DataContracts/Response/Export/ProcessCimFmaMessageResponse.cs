using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Response.Common;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Response.Export
{
    /// <summary>
    /// The process cim fma response /> type
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class ProcessCimFmaMessageResponse : BaseResponse
    {
    }
}
