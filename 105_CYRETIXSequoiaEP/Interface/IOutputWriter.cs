/*
 * Defines a configurable writer that takes untyped payloads through WriteOutput, exposes its
 * behaviours and has an IsAsync flag.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.EP.Common.Interface
{
    public interface IOutputWriter
    {
        string Identifier { get; }
        IList<IOutputWriterBehaviour> Behaviours { get; }
        bool IsAsync { get; }

        void Configure(string writerConfiguration);
        void WriteOutput(object outputPayload);
    }
}
