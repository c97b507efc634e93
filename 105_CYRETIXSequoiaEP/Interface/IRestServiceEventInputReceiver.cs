/*
 * Defines a receiver whose Start takes an Action<object> for raising events. RaiseEvent accepts a
 * single payload, and Stop ends reception.
 */
using System;

namespace CYRETIX.Sequoia.EP.Common.Interface
{
    public interface IRestServiceEventInputReceiver
    {
        void Start(Action<object> eventRaisingDelegate);

        void Stop();

        void RaiseEvent(object eventPayload);
    }
}
