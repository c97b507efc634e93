/*
 * Sets the minimal contract for typed writer-behaviour settings, which is only a read-only
 * Identifier.
 */
namespace CYRETIX.Sequoia.EP.Common.Interface.Configuration
{
    public interface IOutputWriterBehaviourCustomCfg
    {
        string Identifier { get; }
    }
}
