/*
 * Wraps a remote reference-data client for air carriers. Each method builds a request DTO, calls
 * the client, and turns the response into a result object that holds either a domain entity or
 * error messages. Every public method catches any exception, logs it and adds its message to the
 * result, so callers check ErrorMessages instead of catching. Carrier DTOs become domain entities
 * through the injected domain entities provider, which is the only state kept besides the client.
 */
using System;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.ReferenceData;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Service.Contracts.ReferenceDataService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.ReferenceDataService.Dto;
using CYRETIX.Sequoia.Service.Contracts.ReferenceDataService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.ReferenceDataService;
using CYRETIX.Sequoia.Server.Client.ReferenceDataService;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Client.Core.Services
{
    public class ClientReferenceDataService : IClientReferenceDataService
    {
        /// <summary>
        /// Shared by all instances; the reflection call resolves to this class, which becomes the
        /// logger's category.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(
            System
             .Reflection
             .MethodBase.GetCurrentMethod()
             .DeclaringType);

        private readonly IReferenceDataServiceClient m_ReferenceDataServiceClient;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        public ClientReferenceDataService(IReferenceDataServiceClient referenceDataServiceClient,
                                          IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_ReferenceDataServiceClient = referenceDataServiceClient;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        /// <summary>
        /// The result always comes back; on success FetchedEntity holds the mapped carrier,
        /// otherwise it stays at its default and ErrorMessages says why.
        /// </summary>
        public IFetchResult<IAirCarrier> GetAirCarrier(string carrierCode)
        {
            var result = new FetchResult<IAirCarrier>();

            try
            {
                var getAirCarrierResponse =
                    m_ReferenceDataServiceClient.GetAirCarrier(new GetAirCarrierRequest
                                                               {
                                                                   CarrierCode = carrierCode
                                                               });

                var foundCarrier = getAirCarrierResponse.AirCarrier;

                // A null carrier means the server had no match for the code, not that the call
                // failed, so only a formatted not-found message naming carrierCode is added.
                if (foundCarrier == null)
                {
                    result.AddErrorMessage(string.Format(Sequoia.Client.Core.Properties.Resources.ClientReferenceDataServiceNoMatchingAirCarrierForCode, carrierCode));
                    return result;
                }

                result.FetchedEntity = foundCarrier.ToDomain(m_DomainEntitiesProvider);
            }
            catch (Exception ex)
            {
                Logger.Error(
                    x =>
                    x.Message("An unexpected exception occured when getting an air carrier")
                    .Exception(ex));
                // The caller gets only the exception message; the full exception, stack included,
                // goes to the log.
                result.AddErrorMessage(ex.Message);

            }

            return result;
        }

        /// <summary>
        /// Success is signalled only by an empty ErrorMessages, because every error string the
        /// server returns is copied across in order.
        /// </summary>
        public ISaveResult UpdateAirCarrier(IAirCarrier entityToUpdate)
        {
            var result = new SaveResult();

            try
            {
                var dto = new UpdateAirCarrierRequest();
                dto.AirCarrier = entityToUpdate.ToDto();

                var response = m_ReferenceDataServiceClient.UpdateAirCarrier(dto);

                foreach (string error in response.Errors)
                {
                    result.AddErrorMessage(error);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(
                    x =>
                    x.Message("An unexpected exception occured when updating an air carrier")
                    .Exception(ex));
                result.AddErrorMessage(ex.Message);
            }


            return result;
        }

        /// <summary>
        /// There are three outcomes: a created carrier mapped to a domain entity, server errors, or
        /// neither, which is reported with a generic message.
        /// </summary>
        public ICreateResult<IAirCarrier> CreateAirCarrier(IAirCarrier entityToCreate)
        {
            var result = new CreateResult<IAirCarrier>();

            try
            {
                var dto = new CreateAirCarrierRequest();
                dto.AirCarrier = entityToCreate.ToDto();

                var response = m_ReferenceDataServiceClient.CreateAirCarrier(dto);

                var foundCarrier = response.AirCarrier;

                // A returned carrier and server errors are not exclusive; the entity is still set
                // and any errors are appended after it.
                if (foundCarrier != null)
                {
                    result.CreatedEntity = foundCarrier.ToDomain(m_DomainEntitiesProvider);
                }
                else if (!response.Errors.Any())
                {
                    // Reached only when nothing was created and the server gave no reason, so a
                    // failed create always carries at least one message.
                    result.AddErrorMessage(Sequoia.Client.Core.Properties.Resources.CreateAirCarrierResponseCreationFailedForUnknownReason);
                }

                foreach (string error in response.Errors)
                {
                    result.AddErrorMessage(error);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(
                    x =>
                    x.Message("An unexpected exception occured when creating an air carrier")
                    .Exception(ex));
                result.AddErrorMessage(ex.Message);
            }

            return result;
        }

        /// <summary>
        /// The client's response is not inspected, so this result holds an error only when the call
        /// throws.
        /// </summary>
        public ISaveResult DeleteAirCarrier(string carrierCode)
        {
            var result = new SaveResult();
            
            try
            {
                var dto = new DeleteAirCarrierRequest();

                dto.CarrierCode = carrierCode;

                m_ReferenceDataServiceClient.DeleteAirCarrier(dto);
            }
            catch (Exception ex)
            {
                Logger.Error(
                    x =>
                    x.Message("An unexpected exception occured when updating an air carrier")
                    .Exception(ex));
                result.AddErrorMessage(ex.Message);
            }
            
            return result;
        }


    }
}
