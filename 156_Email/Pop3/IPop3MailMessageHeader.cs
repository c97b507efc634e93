/*
 * Exposes a received message's subject and sender as read-only strings.
 */
namespace CYRETIX.Common.Email.Pop3
{
    public interface IPop3MailMessageHeader
    {
        string Subject { get; }
        string From { get; }
    }
}
