namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services
{
    using System;
    using CYRETIX.Sequoia.Client.Infrastructure.Services;
    using FensaFen.Persistence;

    /// <summary>
    /// Provides a synchronised persistence controller.
    /// </summary>
    public interface ISynchronisedPersistenceController<TEntity> : IPersistenceController
        where TEntity : Entity
    {
        /// <summary>
        /// Gets the automatically refreshed entities.
        /// </summary>
        /// <value>The entity list.</value>
        EntityList<TEntity> Entities
        { get; }

        /// <summary>
        /// Starts the controller performing an automatic poll for updates.
        /// </summary>
        /// <param name="query">The query to run when re-fetching.</param>
        void StartAutoSync(FensaFen.Persistence.Rdb.RdbQuery query);

        /// <summary>
        /// Occurs when the data is updated after a fetch.
        /// </summary>
        event EventHandler DataUpdated;

        /// <summary>
        /// Occurs when the save after updating entities fails.
        /// </summary>
        event Action<object, Exception> UpdateFailed;

        /// <summary>
        /// Occurs when the updating entities stage has begun or completed.
        /// </summary>
        event Action<UpdateState> UpdatingEntities;

        /// <summary>
        /// Reconnects to the server if the connection was lost.
        /// </summary>
        void Reconnect();
    }
}
