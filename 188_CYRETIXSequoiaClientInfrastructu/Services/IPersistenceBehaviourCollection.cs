/*
 * An enumerable set of persistence behaviours. Three kinds attach through typed overloads, while
 * detaching works on the base type, one at a time, by type, or all at once.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services
{
    using System.Collections.Generic;

    public interface IPersistenceBehaviourCollection : IEnumerable<IPersistenceBehaviour>
    {
        void Attach(IBeforeSaveBehaviour behaviour);
        void Attach(IValidationBehaviour behaviour);
        void Attach(ISaveFailedBehaviour behaviour);
        void Detach(IPersistenceBehaviour behaviour);

        void DetachAll<TPersistenceBehaviour>()
            where TPersistenceBehaviour : IPersistenceBehaviour;

        void DetachAll();
    }
}
