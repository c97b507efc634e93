namespace CYRETIX.Sequoia.Client.Service.Contracts.Lookup
{
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Query;

    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Defines the lookup service contract
    /// </summary>
    public interface IReferenceDataLookupService
    {
        /// <summary>
        /// Performs a lookup for entities of the given type which match the given
        /// query.
        /// </summary>
        /// <param name="entityType">
        /// The entity type to lookup
        /// </param>
        /// <param name="query">
        /// The filter to match when performing the lookup
        /// </param>
        /// <returns>
        /// An IEnumerable of ISequoiaEntity matching the searched for
        /// entity type
        /// </returns>
        IEnumerable<ISequoiaEntity> LookupEntity(Type entityType, ISequoiaQuery query);
    }
}
