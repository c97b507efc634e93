/*
 * Defines an SMTP behaviour that acts directly on an ISmtpMailMessage and returns nothing;
 * CanGenerateOutput flags whether it does so.
 */
using CYRETIX.Common.Email.Smtp;

namespace CYRETIX.Sequoia.EP.Common.Interface.Configuration.StandardWriter.Smtp
{
    public interface ISmtpMessageWriterBehaviour : IOutputWriterBehaviour
    {
        bool CanGenerateOutput { get; }
        void GenerateOutput(ISmtpMailMessage inputObject);
    }
}
