namespace CYRETIX.Sequoia.Client.Service.Contracts.Lookup
{
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Query;

    using System;
    using System.Collections.Generic;
    
    /// <summary>
    /// Defines the SequoiaEntityType lookup cache contract
    /// </summary>
    public interface ISequoiaEntityLookupCache
    {
        /// <summary>
        /// Returns a number of <see cref="ISequoiaEntity"/> instances which match
        /// the specified filter
        /// </summary>
        /// <typeparam name="TSequoiaEntity">
        /// The type of the <see cref="ISequoiaEntity"/> on which to search
        /// </typeparam>
        /// <param name="filterQuery">
        /// The filter query to use when searching
        /// </param>
        /// <returns>
        /// The matching <see cref="ISequoiaEntity"/> instances
        /// </returns>
        IEnumerable<ISequoiaEntity> Lookup<TSequoiaEntity>(ISequoiaQuery filterQuery)
            where TSequoiaEntity : ISequoiaEntity;

        /// <summary>
        /// Updates the cache for <see cref="ISequoiaEntity"/> instances of the
        /// specified type with the given list of entities
        /// </summary>
        /// <param name="entityType">
        /// The type of the <see cref="ISequoiaEntity"/> the provided list contains
        /// instances of
        /// </param>
        /// <param name="entities">
        /// The entities to store in the cache
        /// </param>
        void UpdateCache(Type entityType, IEnumerable<ISequoiaEntity> entities);

        /// <summary>
        /// Causes the cache for this instance of <see cref="ISequoiaEntity"/> instances <see cref="ISequoiaEntity"/>
        /// to be invalidated
        /// </summary>
        /// <param name="entityType">
        /// The type of the <see cref="ISequoiaEntity"/> to be cleared from the cache
        /// </param>
        void Invalidate(Type entityType);

        /// <summary>
        /// Determines whether the cache is empty or not
        /// </summary>
        /// <typeparam name="TSequoiaEntity">
        /// The type of <see cref="ISequoiaEntity"/> to check for being empty
        /// </typeparam>
        /// <returns>
        /// True if the cache is empty for the specified type of entity otherwise
        /// false
        /// </returns>
        bool IsCacheEmpty<TSequoiaEntity>() where TSequoiaEntity : ISequoiaEntity;

        /// <summary>
        /// Adds the specified <see cref="ISequoiaEntity"/> to the cache of entities
        /// for that type, if the entity is already present in the cache the reference held
        /// within will be overwritten with the new value
        /// </summary>
        /// <param name="entityType">
        /// The type of the <see cref="ISequoiaEntity"/>
        /// </param>
        /// <param name="entity">
        /// The entity instance to add
        /// </param>
        void AddToCache(Type entityType, ISequoiaEntity entity);
    }
}
