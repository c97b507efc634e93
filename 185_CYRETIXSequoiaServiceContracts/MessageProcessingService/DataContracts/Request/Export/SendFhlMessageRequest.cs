using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Request.Export
{
    /// <summary>
    /// Encapsulates the data required to initiate the process of Preparing a FHL consignment to be send to Airline .
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class SendFhlMessageRequest
    {
        /// <summary>
        /// Gets or sets Manifest data.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public FhlManifestDto FhlManifest { get; set; }
    }
}
