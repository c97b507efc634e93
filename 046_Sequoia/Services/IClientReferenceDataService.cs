using CYRETIX.Sequoia.Common.Domain.Entities.ReferenceData;

namespace CYRETIX.Sequoia.Client.Core.Services
{
    /// <summary>
    /// Service contract for client-side reference data.
    /// </summary>
    public interface IClientReferenceDataService
    {
        /// <summary>
        /// Gets the air carrier.
        /// </summary>
        /// <param name="carrierCode">The carrier code.</param>
        /// <returns></returns>
        IFetchResult<IAirCarrier> GetAirCarrier(string carrierCode);

        /// <summary>
        /// Updates the air carrier.
        /// </summary>
        /// <param name="entityToUpdate">The entity to update.</param>
        /// <returns></returns>
        ISaveResult UpdateAirCarrier(IAirCarrier entityToUpdate);

        /// <summary>
        /// Creates the air carrier.
        /// </summary>
        /// <param name="entityToCreate">The entity to create.</param>
        /// <returns></returns>
        ICreateResult<IAirCarrier> CreateAirCarrier(IAirCarrier entityToCreate);

        /// <summary>
        /// Deletes the air carrier.
        /// </summary>
        /// <param name="carrierCode">The carrier code.</param>
        /// <returns></returns>
        ISaveResult DeleteAirCarrier(string carrierCode);
    }
}
