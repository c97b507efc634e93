/*
 * Defines a configurable reader with Start and Stop that passes what it receives to handlers of
 * the InputReceived event as untyped objects.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.EP.Common.Interface
{
    public interface IInputReader
    {
        IList<IInputReaderBehaviour> Behaviours { get; }
        string Identifier { get; }

        void Configure(string readerConfiguration);
        void Start();
        void Stop();

        event Action<object> InputReceived;
    }
}
