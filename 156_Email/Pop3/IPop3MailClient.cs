/*
 * Declares a disposable POP3 client contract: counting messages, reading a numbered message's
 * header, parts or EML stream, discarding it, and creating a configured client.
 */
using System;
using System.IO;
using OpenPop.Mime;
using OpenPop.Mime.Header;

namespace CYRETIX.Common.Email.Pop3
{
    public interface IPop3MailClient : IDisposable
    {
        int GetMessageCount();
        IPop3MailMessageHeader GetMessageHeaders(int messageNumber);
        string[] GetMessagePartsAsStrings(int messageNumber);
        void DiscardMessage(int messageNumber);
        IPop3MailClient GetClient(IPop3MailClientConfiguration configuration);
        Stream GenerateEmlMessage(int messageNumber);
    }
}
