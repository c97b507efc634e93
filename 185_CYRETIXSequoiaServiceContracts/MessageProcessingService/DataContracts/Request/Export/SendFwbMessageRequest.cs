using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Request.Export
{
    /// <summary>
    /// Encapsulates the data required to initiate the process of Preparing an FWB record to be sent.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class SendFwbMessageRequest
    {
        /// <summary>
        /// Gets or sets the Air Waybill Header.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public AirWaybillHeaderDto AirWaybillHeader { get; set; }
    }
}
