/*
 * Declares a disposable SMTP client contract: creating a configured client, sending a message with
 * optional CC, BCC and HTML body, or rendering it as EML.
 */
using System;
using System.IO;

namespace CYRETIX.Common.Email.Smtp
{
    /// <summary>
    /// Interface for SMTP clients
    /// </summary>
    public interface ISmtpMailClient : IDisposable
    {
        ISmtpMailClient GetClient(ISmtpMailClientConfiguration configuration);
        void SendMessage(ISmtpMailMessage message);
        void SendMessage(ISmtpMailMessage message, string cc, string bcc, bool isBodyHtml);
        Stream GenerateEmlMessage(ISmtpMailMessage message);
    }
}
