using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.ReferenceDataService.DataContracts;

namespace CYRETIX.Sequoia.Service.Contracts.ReferenceDataService.ServiceContracts
{
    /// <summary>
    /// Service contract for reference data
    /// </summary>
    [ServiceContract]
    public interface IReferenceDataService
    {
        /// <summary>
        /// Get air carrier
        /// </summary>
        [OperationContract]
        GetAirCarrierResponse GetAirCarrier(GetAirCarrierRequest request);

        /// <summary>
        /// Update air carrier.
        /// </summary>
        [OperationContract]
        UpdateAirCarrierResponse UpdateAirCarrier(UpdateAirCarrierRequest request);

        /// <summary>
        /// Create air carrier
        /// </summary>
        [OperationContract]
        CreateAirCarrierResponse CreateAirCarrier(CreateAirCarrierRequest request);

        /// <summary>
        /// Delete air carrier
        /// </summary>
        [OperationContract]
        DeleteAirCarrierResponse DeleteAirCarrier(DeleteAirCarrierRequest request);

        /// <summary>
        /// Get next serial number by key
        /// </summary>
        [OperationContract]
        GetNextNumberByKeyResponse GetNextNumberByKey(GetNextNumberByKeyRequest request);

        /// <summary>
        /// Get Quasalix supervising office
        /// </summary>
        [OperationContract]
        GetQuasalixSupervisingOfficeResponse GetQuasalixSupervisingOffice(GetQuasalixSupervisingOfficeRequest request);

        [OperationContract]
        GetQuasalixSupervisingOfficesBySearchHashResponse GetQuasalixSupervisingOfficesBySearchHash(
            GetQuasalixSupervisingOfficesBySearchHashRequest request);

        /// <summary>
        /// Create QUASALIX supervising office with information provided.
        /// </summary>
        /// <param name="request">Create HSO request.</param>
        [OperationContract]
        CreateQuasalixSupervisingOfficeResponse CreateQuasalixSupervisingOffice(CreateQuasalixSupervisingOfficeRequest request);

        /// <summary>
        /// Update QUASALIX supervising office
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(CannotUpdateDefaultQuasalixSupervisingOfficeFault))]
        UpdateQuasalixSupervisingOfficeResponse UpdateQuasalixSupervisingOffice(UpdateQuasalixSupervisingOfficeRequest request);

        /// <summary>
        /// Deletes the QUASALIX supervising office with supplied HSO ID.
        /// </summary>
        /// <param name="request">Delete HSO request.</param>
        [OperationContract]
        DeleteQuasalixSupervisingOfficeResponse DeleteQuasalixSupervisingOffice(DeleteQuasalixSupervisingOfficeRequest request);

        [OperationContract]
        ResetSerialNumberResponse ResetSerialNumber(ResetSerialNumberRequest request);
    }
}
