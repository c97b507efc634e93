using CYRETIX.Sequoia.Common.Domain.Entities.ReferenceData;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.DataProvider.Contracts
{
    /// <summary>
    /// ReferenceData Data Provider Services.
    /// </summary>
    public interface IReferenceDataProvider
    {
        /// <summary>
        /// Creates a new airCarrier.
        /// </summary>
        /// <param name="airCarrier">airCarrier to create.</param>
        /// <returns>Updated airCarrier.</returns>
        IAirCarrier CreateAirCarrier(IAirCarrier airCarrier);

        /// <summary>
        /// Updates an air carrier.
        /// </summary>
        /// <param name="airCarrier">airCarrier to update.</param>
        void UpdateAirCarrier(IAirCarrier airCarrier);

        /// <summary>
        /// Get an airCarriers object for a supplied carrier code.
        /// </summary>
        /// <param name="carrierCode">The carrier code of the airCarrier.</param>
        /// <returns>airCarrier object.</returns>
        IAirCarrier GetAirCarrier(string carrierCode);

        /// <summary>
        /// Deletes the airCarrier.
        /// </summary>
        /// <param name="carrierCode">Key of airCarrier to be deleted.</param>
        void DeleteAirCarrier(string carrierCode);

        /// <summary>
        /// Get the next number using the provide key.
        /// </summary>
        /// <param name="key">The key for which the next number needs to be retrieved.</param>
        /// <returns>Next number in sequence.</returns>
        int GetNextNumberByKey(string key);

        /// <summary>
        /// Creates the quasalix supervising office.
        /// </summary>
        /// <param name="quasalixSupervisingOffice">The quasalix supervising office.</param>
        void CreateQuasalixSupervisingOffice(IQuasalixSupervisingOfficeData quasalixSupervisingOffice);

        /// <summary>
        /// Updates the quasalix supervising office.
        /// </summary>
        /// <param name="quasalixSupervisingOffice">The quasalix supervising office.</param>
        void UpdateQuasalixSupervisingOffice(IQuasalixSupervisingOfficeData quasalixSupervisingOffice);

        /// <summary>
        /// Gets the quasalix supervising office.
        /// </summary>
        /// <param name="primaryKey">The primary key.</param>
        /// <returns>An quasalix supervising office.</returns>
        IQuasalixSupervisingOfficeData GetQuasalixSupervisingOffice(Guid primaryKey);

        /// <summary>
        /// Gets the 50 quasalix supervising offices that matches on a given search hash.
        /// </summary>
        /// <param name="searchHash">The hash value of the data to match on.</param>
        /// <returns>A list of quasalix supervising offices.</returns>
        IList<IQuasalixSupervisingOfficeData> GetQuasalixSupervisingOfficesBySearchHash(string searchHash);

        /// <summary>
        /// Deletes the quasalix supervising office.
        /// </summary>
        /// <param name="primaryKey">The primary key.</param>
        void DeleteQuasalixSupervisingOffice(Guid primaryKey);

        /// <summary>
        /// Sets the serial number.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="valueToSet">The value to set.</param>
        void SetSerialNumber(string key, int valueToSet);
    }
}
