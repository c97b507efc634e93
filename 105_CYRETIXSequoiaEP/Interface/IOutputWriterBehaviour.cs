/*
 * Defines the base for writer behaviours: an Identifier and a Configure method that takes raw
 * text.
 */
namespace CYRETIX.Sequoia.EP.Common.Interface
{
    public interface IOutputWriterBehaviour
    {
        string Identifier { get; }
        void Configure(string behaviourConfiguration);
    }
}
