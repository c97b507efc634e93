/*
 * Describes an outgoing message: a single sender, a single recipient, a subject, a body and a list
 * of attachments.
 */
using System.Collections.Generic;

namespace CYRETIX.Common.Email.Smtp
{
    public interface ISmtpMailMessage
    {
        string Sender { get; set; }
        string Recipient { get; set; }
        string Subject { get; set; }
        string MessageBody { get; set; }
        IList<ISmtpMessageAttachment> MessageAttachment { get; set; }
    }
}
