namespace CYRETIX.Sequoia.Server.Client.ReferenceDataService
{
    using System.Collections.Generic;
    using CYRETIX.Sequoia.Common.Domain.Entities.ReferenceData;
    using CYRETIX.Sequoia.Service.Contracts.ReferenceDataService.DataContracts;

    /// <summary>
    /// Service client to reference data service
    /// </summary>
    public interface IReferenceDataServiceClient : IServiceClient
    {
        /// <summary>
        /// Gets the air carrier
        /// </summary>
        /// <param name="request">
        /// The request.
        /// </param>
        /// <returns>An instance of <see cref="GetAirCarrierResponse"/> containing the air carrier information</returns>
        GetAirCarrierResponse GetAirCarrier(GetAirCarrierRequest request);

        /// <summary>
        /// Gets the air carrier
        /// </summary>
        /// <param name="carrierCode">carrier code</param>
        /// <returns>An instance of <see cref="IAirCarrier"/> containing the air carrier information</returns>
        IAirCarrier GetAirCarrier(string carrierCode);

        /// <summary>
        /// The update air carrier.
        /// </summary>
        /// <param name="request">
        /// The request.
        /// </param>
        /// <returns>An instance of <see cref="UpdateAirCarrierResponse"/> containing the air carrier information</returns>
        UpdateAirCarrierResponse UpdateAirCarrier(UpdateAirCarrierRequest request);

        /// <summary>
        /// Creates an air carrier.
        /// </summary>
        /// <param name="request">
        /// The request.
        /// </param>
        /// <returns>An instance of <see cref="CreateAirCarrierResponse"/> containing the air carrier information</returns>
        CreateAirCarrierResponse CreateAirCarrier(CreateAirCarrierRequest request);

        /// <summary>
        /// The delete air carrier.
        /// </summary>
        /// <param name="request">
        /// The request.
        /// </param>
        /// <returns>An instance of <see cref="DeleteAirCarrierResponse"/> containing the result of the delete operation</returns>
        DeleteAirCarrierResponse DeleteAirCarrier(DeleteAirCarrierRequest request);

        /// <summary>
        /// Gets the next serial number.
        /// </summary>
        /// <param name="key">
        /// The key.
        /// </param>
        /// <returns>The next serial number</returns>
        int GetNextNumberByKey(string key);

        /// <summary>
        /// Gets the QUASALIX supervising office for a given guid.
        /// </summary>
        /// <param name="primaryKey">The primary key guid of the QUASALIX supervising office requested.</param>
        /// <returns>Returns the requested QUASALIX supervising office or null if not found.</returns>
        IQuasalixSupervisingOffice GetQuasalixSupervisingOffice(System.Guid primaryKey);

        /// <summary>
        /// Persist the new QUASALIX supervising office.
        /// </summary>
        /// <param name="quasalixSupervisingOfficeToCreate">The QUASALIX supervising office to create.</param>
        /// <returns>Returns the newly created QUASALIX supervising office.</returns>
        IQuasalixSupervisingOffice CreateQuasalixSupervisingOffice(IQuasalixSupervisingOffice quasalixSupervisingOfficeToCreate);

        /// <summary>
        /// Updates an QUASALIX supervising office.
        /// </summary>
        /// <param name="quasalixSupervisingOfficeToUpdate">The updated QUASALIX supervising office.</param>
        void UpdateQuasalixSupervisingOffice(IQuasalixSupervisingOffice quasalixSupervisingOfficeToUpdate);

        /// <summary>
        /// Deletes an QUASALIX supervising office.
        /// </summary>
        /// <param name="quasalixSupervisingOfficeToDelete">The QUASALIX supervising office to delete.</param>
        void DeleteQuasalixSupervisingOffice(IQuasalixSupervisingOffice quasalixSupervisingOfficeToDelete);

        /// <summary>
        /// Gets the list of QUASALIX Supervising Offices by searching for Code+Name.
        /// </summary>
        /// <param name="searchHashToMatchOn">Value matches against the Code+Name of a QUASALIX Supervising Office.</param>
        /// <returns>Returns the list of matching QUASALIX Supervising Offices.</returns>
        IList<IQuasalixSupervisingOffice> GetQuasalixSupervisingOfficesBySearchHash(string searchHashToMatchOn);

        /// <summary>
        /// Reset the serial number for the specified key.
        /// </summary>
        /// <param name="key">Key that identifies the serial number.</param>
        void ResetSerialNumber(string key);
    }
}
