using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Response.Common;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Response.Export
{
    /// <summary>
    /// The process FWB freight status update response /> type
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class ProcessFreightStatusUpdateResponse : BaseResponse
    {
    }
}
