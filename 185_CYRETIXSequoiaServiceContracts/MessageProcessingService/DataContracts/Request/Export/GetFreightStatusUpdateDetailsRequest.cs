using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Request.Export
{
    /// <summary>
    /// Encapsulates the data required to initiate the process of getting FSU message properties .
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetFreightStatusUpdateDetailsRequest
    {
        /// <summary>
        /// Gets or sets the message string.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<string> Messages { get; set; }
    }
}
