/*
 * Wraps an OpenPop MessageHeader, copying its subject and its sender's plain address into
 * read-only properties when constructed.
 */
using OpenPop.Mime.Header;

namespace CYRETIX.Common.Email.Pop3
{
    public class Pop3MailMessageHeader : IPop3MailMessageHeader
    {
        public string Subject { get; private set; }
        public string From { get; private set; }

        public Pop3MailMessageHeader(MessageHeader header)
        {
            Subject = header.Subject;
            // Expects header.From to hold a parsed MailAddress, since only its Address string is
            // kept and any display name is dropped.
            From = header.From.MailAddress.Address;
        }
    }
}
