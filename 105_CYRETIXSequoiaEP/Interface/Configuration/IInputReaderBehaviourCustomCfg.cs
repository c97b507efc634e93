/*
 * Sets the minimal contract for typed reader-behaviour settings, which is only a read-only
 * Identifier.
 */
namespace CYRETIX.Sequoia.EP.Common.Interface.Configuration
{
    public interface IInputReaderBehaviourCustomCfg
    {
        string Identifier { get; }
    }
}
