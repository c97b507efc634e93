/*
 * Gives a read-only description of one input reader: its identity, its raw ReaderConfiguration
 * text and the configurations of the behaviours attached to it.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.EP.Common.Interface.Configuration
{
    public interface IInputReaderCfg
    {
        string Identifier { get; }
        string Name { get; }
        string Description { get; }
        string ReaderConfiguration { get; }
        IEnumerable<IInputReaderBehaviourCfg> Behaviours { get; }
    }
}
