using System;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services
{
    /// <summary>
    /// Actions whenever a save of an entity has failed.
    /// </summary>
    public interface ISaveFailedBehaviour : IPersistenceBehaviour
    {
        void HandleFailure(Exception exception, ref bool handled);
    }
}
