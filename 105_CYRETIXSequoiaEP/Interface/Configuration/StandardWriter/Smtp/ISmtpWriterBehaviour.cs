/*
 * Defines an SMTP writer behaviour that converts untyped input into email output.
 */
namespace CYRETIX.Sequoia.EP.Common.Interface.Configuration.StandardWriter.Smtp
{
    public interface ISmtpWriterBehaviour : IOutputWriterBehaviour
    {
        bool CanGenerateEmailOutput { get; }
        object GenerateEmailOutput(object input);
       
    }
}
