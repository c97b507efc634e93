using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Request.Ics
{
    /// <summary>
    /// Represents a request to send an Import Control System Additional Information request.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class SendImportControlSystemAdditionalInformationRequest
    {
        /// <summary>
        /// Gets or sets the Local Reference Number.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public string LocalReferenceNumber { get; set; }

        /// <summary>
        /// Gets or sets the Message Id.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public Guid MessageId { get; set; }
    }

}
