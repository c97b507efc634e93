/*
 * Gives a read-only description of one output writer: its identity, its raw WriterConfiguration
 * text and the configurations of the behaviours attached to it.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.EP.Common.Interface.Configuration
{
    public interface IOutputWriterCfg
    {
        string Identifier { get; }
        string Name { get; }
        string Description { get; }
        string WriterConfiguration { get; }
        IEnumerable<IOutputWriterBehaviourCfg> Behaviours { get; }
    }
}
