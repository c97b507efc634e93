/*
 * Gives read-only metadata for one output writer behaviour together with its raw
 * BehaviourConfiguration text.
 */
namespace CYRETIX.Sequoia.EP.Common.Interface.Configuration
{
    public interface IOutputWriterBehaviourCfg
    {
        string Identifier { get; }
        string Name { get; }
        string Description { get; }
        string BehaviourConfiguration { get; }
    }
}
