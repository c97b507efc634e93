using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Dto
{
    /// <summary>
    /// Ctc Ferry Ctc Message Summary
    /// </summary>
    [DataContract] 
    [ProtoContract]
 	public class CtcMessageSummaryDto
    {
        /// <summary>
        /// Message Log Id
        /// </summary>
        [DataMember]
        [ProtoMember(100)] 
 	    public Guid MessageLogId { get; set; }

        /// <summary>
        /// Message Status
        /// </summary>
        [DataMember]
        [ProtoMember(200)] 
 	    public string MessageStatus { get; set; }

        /// <summary>
        /// MessageStatusCode 
        /// </summary>
        [DataMember]
        [ProtoMember(210)]
        public int MessageStatusCode { get; set; }

        /// <summary>
        /// Message Type
        /// </summary>
        [DataMember]
        [ProtoMember(300)] 
 	    public string MessageType { get; set; }

        /// <summary>
        /// Message DateTime
        /// </summary>
        [DataMember] 
        [ProtoMember(400)]
 	    public DateTime MessageTimeUtc { get; set; }

        /// <summary>
        /// Username that submitted the callback
        /// </summary>
        [DataMember] 
        [ProtoMember(500)]
 	    public string SubmittedBy { get; set; }
    }
}
