using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Request.Export
{
    /// <summary>
    /// Represents a request to send a CDS OLE Query Batch.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class SendOleQueryBatchRequest
    {
        /// <summary>
        /// Gets or sets the Unique Consignment References.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<string> UniqueConsignmentReferences { get; set; }
    }
}
