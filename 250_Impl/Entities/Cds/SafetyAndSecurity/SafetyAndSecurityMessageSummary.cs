/*
 * Summarises one message sent or received for a safety and security record: its local reference
 * number, message id and name, direction, send status, status time and submitter.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds.SafetyAndSecurity
{
    public class SafetyAndSecurityMessageSummary : ISafetyAndSecurityMessageSummary
    {

        public Guid Id { get; set; }

        public Common.Domain.Entities.ISequoiaEntity Parent { get; set; }

        public string LocalReferenceNumber { get; set; }

        public Guid MessageId { get; set; }

        public string MessageName { get; set; }

        public string Direction { get; set; }

        /// <summary>
        /// The numeric status and its description are set separately, so nothing here keeps them in
        /// step with each other.
        /// </summary>
        public int MessageSendStatus { get; set; }

        public string MessageSendStatusDescription { get; set; }

        public DateTime MessageStatusDateTime { get; set; }

        public string SubmittedBy { get; set; }
    }
}
