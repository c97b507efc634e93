/*
 * Defines an MSMQ reader behaviour that converts untyped input for the processor and may also
 * handle processing errors for that input, with each ability flagged separately.
 */
namespace CYRETIX.Sequoia.EP.Common.Interface.Configuration.StandardReader.Msmq
{
    public interface IMsmqReaderBehaviour : IInputReaderBehaviour
    {
        bool CanGenerateInput { get; }

        bool CanHandleProcessingErrors { get; }

        object GenerateProcessorInput(object input);

        void HandleProcessingErrors(object input);
    }
}
