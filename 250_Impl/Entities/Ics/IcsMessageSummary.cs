/*
 * Summarises one message: its reference number and suffix, message Guid and name, direction, send
 * status with its text, the submitter, and two timestamps.
 */
using CYRETIX.Sequoia.Common.Domain.Entities;
using System;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ics
{
    public class IcsMessageSummary : Domain.Entities.Ics.IIcsMessageSummary
    {
        #region ISequoiaEntity

        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        #endregion

        #region IIcsMessageSummary

        public string LocalReferenceNumber { get; set; }

        public Guid MessageId { get; set; }

        public string MessageName { get; set; }

        public string LocalReferenceNumberSuffix { get; set; }

        public string Direction { get; set; }

        /// <summary>
        /// MessageSendStatus is a plain int with its text held apart in
        /// MessageSendStatusDescription; the class does not map one to the other.
        /// </summary>
        public int MessageSendStatus { get; set; }

        public string MessageSendStatusDescription { get; set; }

        /// <summary>
        /// MessageStatusDateTime and DateSent are non-nullable, so an unset value reads as
        /// DateTime.MinValue rather than null.
        /// </summary>
        public DateTime MessageStatusDateTime { get; set; }

        public string SubmittedBy { get; set; }

        public DateTime DateSent { get; set; }

        #endregion
    }
}
