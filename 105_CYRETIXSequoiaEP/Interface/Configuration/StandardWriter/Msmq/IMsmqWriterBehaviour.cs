/*
 * Defines an MSMQ writer behaviour that converts untyped input into output, with a Can flag for
 * that step.
 */
namespace CYRETIX.Sequoia.EP.Common.Interface.Configuration.StandardWriter.Msmq
{
    public interface IMsmqWriterBehaviour : IOutputWriterBehaviour
    {
        bool CanGenerateOuput { get; }
        object GenerateOutput(object input);
    }
}
