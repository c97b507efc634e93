/*
 * Defines a subscription reader behaviour that converts an untyped event object into processor
 * input.
 */
namespace CYRETIX.Sequoia.EP.Common.Interface.Configuration.StandardReader.PubSub
{
    public interface ISubscriptionEventReaderBehaviour : IInputReaderBehaviour
    {
        bool CanGenerateProcessorInput { get; }

        object GenerateProcessorInput(object input);
    }
}
