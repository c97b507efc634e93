/*
 * Holds the subject and sender of a received message as values fixed at construction, exposed
 * through the POP3 header interface.
 */
using CYRETIX.Common.Email.Pop3;

namespace CYRETIX.Common.EmailAzure.Pop3
{
    public class AzurePop3MailMessageHeader: IPop3MailMessageHeader
    {
        public string Subject
        {
            get;
        }

        public string From
        {
            get;
        }

        public AzurePop3MailMessageHeader(string subject, string from)
        {
            Subject = subject;
            From = from;
        }
    }
}
