/*
 * Summarises one logged message: its log id, status text and numeric code, message type, UTC time
 * and submitter.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Ctc
{
  using System;

  public interface ICtcMessageSummary : ISequoiaEntity, IUniqueIdentifier
  {
    Guid MessageLogId { get; set; }

    string MessageStatus { get; set; }

    int MessageStatusCode { get; set; }

    string MessageType { get; set; }

    DateTime MessageTimeUtc { get; set; }

    string SubmittedBy { get; set; }
  }
}
