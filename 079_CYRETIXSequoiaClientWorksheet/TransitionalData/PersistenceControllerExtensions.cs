/*
 * Adds FetchEntity, which runs the query through FetchEntities and returns the first result. When
 * the query returns no entities, it falls back to the controller's GetNullEntity for that type.
 */
using System.Linq;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Client.Worksheet.TransitionalData {
    public static class PersistenceControllerExtensions {
        public static TEntity FetchEntity<TEntity>(this IPersistenceController persistenceController, IEntityQuery entityQuery)
            where TEntity : Entity {
                var entities = persistenceController.FetchEntities<TEntity>(entityQuery);
                return entities.Count != 0 ? entities.First() : persistenceController.GetNullEntity<TEntity>();
        }
    }
}
