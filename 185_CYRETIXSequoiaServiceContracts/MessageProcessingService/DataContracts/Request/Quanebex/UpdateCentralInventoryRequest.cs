using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Request.Quanebex
{
    /// <summary>
    /// The update central inventory request /> type
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class UpdateCentralInventoryRequest
    {
        /// <summary>
        /// Gets or sets the primary key of record
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid PrimaryKeyOfRecordToSend { get; set; }
    }
}
