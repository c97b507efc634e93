/*
 * Defines the base for reader behaviours: an Identifier and a Configure method that takes raw
 * text.
 */
namespace CYRETIX.Sequoia.EP.Common.Interface
{
    public interface IInputReaderBehaviour
    {
        string Identifier { get; }
        void Configure(string behaviourConfiguration);
    }
}
