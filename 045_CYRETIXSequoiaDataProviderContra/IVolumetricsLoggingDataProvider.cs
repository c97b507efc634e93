using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.DataProvider.Contracts
{
    /// <summary>
    /// An interface for volumetrics logging data services.
    /// </summary>
    public interface IVolumetricsLoggingDataProvider
    {
        /// <summary>
        /// Gets the list of volumetrics.
        /// </summary>
        /// <returns>A list of all volumetric entities stored in the database.</returns>
        IList<IVolumetricsEvent> GetAllVolumetrics();

        /// <summary>
        /// Adds a volumetric.
        /// </summary>
        /// <param name="volumetric">The volumetric to add.</param>
        void AddVolumetric(string volumetric);

        /// <summary>
        /// Deletes the volumetric.
        /// </summary>
        /// <param name="ids">A list of identifiers to delete records for.</param>
        void DeleteVolumetricsByIds(IList<Guid> ids);

        /// <summary>
        /// Deletes the expired volumetrics from the applicated.
        /// </summary>
        /// <param name="expiryDateTime">The datetime when records are expired.</param>
        void DeleteExpiredVolumetrics(DateTime expiryDateTime);

        /// <summary>
        /// Gets the metrics.
        /// </summary>
        /// <returns>A string value containing metrics data in json.</returns>
        string GetMetrics();
    }
}
