using System;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services
{
    public interface IPersistenceControllerService : IDisposable
    {
        /// <summary>
        /// Creates a persistence controller.
        /// </summary>
        /// <returns></returns>
        IPersistenceController CreatePersistenceController();

        /// <summary>
        /// Creates sycronized persistence controller
        /// </summary>
        /// <typeparam name="TEntity"></typeparam>
        /// <returns></returns>
        ISynchronisedPersistenceController<TEntity> CreateSyncronisedPersistenceController<TEntity>() where TEntity : Entity;

        /// <summary>
        /// Gets the shared persistence controller.
        /// </summary>
        /// <returns></returns>
        IPersistenceController GetSharedPersistenceController();
    }
}
