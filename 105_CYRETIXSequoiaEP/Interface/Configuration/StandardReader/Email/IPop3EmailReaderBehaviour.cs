/*
 * Defines a reader behaviour that builds processor input from an untyped POP3 client and the index
 * of a message.
 */
namespace CYRETIX.Sequoia.EP.Common.Interface.Configuration.StandardReader.Email
{
    public interface IPop3EmailReaderBehaviour : IInputReaderBehaviour
    {
        bool CanGenerateProcessorInput { get; }

        object GenerateProcessorInput(object pop3Client, int messageIndex);
    }
}
