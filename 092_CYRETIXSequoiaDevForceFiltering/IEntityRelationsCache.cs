using System.Collections.Generic;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.DevForce.Filtering
{
    /// <summary>
    /// Interface for classes that provide caching of Entity Relations
    /// </summary>
    public interface IEntityRelationsCache
    {
        /// <summary>
        /// Gets a list of Entity relations
        /// </summary>
        IList<EntityRelation> Relations { get; }

        /// <summary>
        /// Gets entity relation by parent and child
        /// </summary>
        /// <param name="parentEntityName"></param>
        /// <param name="childEntityName"></param>
        /// <returns></returns>
        EntityRelation GetEntityRelation(string parentEntityName, string childEntityName);
    }
}
