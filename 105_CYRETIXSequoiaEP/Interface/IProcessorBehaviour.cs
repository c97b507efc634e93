/*
 * Defines a processor behaviour that is configured from raw text and maps one untyped input to one
 * output.
 */
namespace CYRETIX.Sequoia.EP.Common.Interface
{
    public interface IProcessorBehaviour
    {
        string Identifier { get; }

        object Process(object input);
        void Configure(string behaviourConfiguration);
    }
}
