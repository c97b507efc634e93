/*
 * Holds validation and Helios gateway helpers for other CtcService operations, plus three read
 * operations. The two validators run commit-level validation and turn any result into a typed
 * fault that carries only the error messages. The movement helpers call Helios and turn its error
 * list into a CtcMovementValidationFault. The transitional period end date is read from the cache
 * service and, on a miss, fetched and stored back. The message and declaration lookups map their
 * results to DTOs and return an empty payload when nothing is found.
 */
namespace CYRETIX.Sequoia.CtcService
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.CtcService.Model;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Arrival;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;
    using CYRETIX.Sequoia.Common.Domain.Validation;
    using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;
    using CYRETIX.Sequoia.Server.Client.CacheService;
    using CYRETIX.Sequoia.Server.Client.HeliosGatewayService;
    using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts;
    using CYRETIX.Sequoia.Service.Contracts.CommonDto.Mappers;
    using CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts;
    using CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Notification;
    using Newtonsoft.Json;
    using CtcDeclarationInformationDto = CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.CtcDeclarationInformationDto;

    public partial class CtcService : Service.Contracts.CtcService.ServiceContracts.ICtcService
    {
        /// <summary>
        /// Validates a declaration with the commit rules up to error level; any result the
        /// validator returns becomes a CtcDeclarationValidationFault listing each error message,
        /// and no results lets the caller continue. The results are materialized once with ToList,
        /// so Any and Select below do not run the validation twice.
        /// </summary>
        private static void ValidateDeclaration(ICtcDeclaration ctcDeclaration)
        {
            Logger.Debug(x => x.Message("About to validate CTC declaration with LRN: [{0}]", ctcDeclaration.LocalReferenceNumber));
            var allErrors = ctcDeclaration
                .Validate(
                    new ValidationContext
                    {
                        ValidationType = ValidationType.Commit,
                        ValidationMode = ValidationMode.UpToSpecifiedLevel,
                        ValidationLevel = ValidationLevel.Error
                    })
                .ToList();

            if (allErrors.Any())
            {
                Logger.Debug(x => x.Message("Validation errors occurred"));

                throw new FaultException<CtcDeclarationValidationFault>(
                    new CtcDeclarationValidationFault { ValidationErrors = allErrors.Select(x => x.ErrorMessage).ToList() });
            }
        }

        /// <summary>
        /// Applies the same commit-level check as ValidateDeclaration to an arrival and reports
        /// failures as a CtcArrivalValidationFault.
        /// </summary>
        private static void ValidateArrival(ICtcArrival ctcArrival)
        {
            Logger.Debug(x => x.Message("About to validate CTC arrival with MRN: [{0}]", ctcArrival.MovementReferenceNumber));
            var allErrors = ctcArrival
                .Validate(
                    new ValidationContext
                    {
                        ValidationType = ValidationType.Commit,
                        ValidationMode = ValidationMode.UpToSpecifiedLevel,
                        ValidationLevel = ValidationLevel.Error
                    })
                .ToList();

            if (allErrors.Any())
            {
                Logger.Debug(x => x.Message("Validation errors occurred"));

                throw new FaultException<CtcArrivalValidationFault>(
                    new CtcArrivalValidationFault { ValidationErrors = allErrors.Select(x => x.ErrorMessage).ToList() });
            }
        }

        /// <summary>
        /// Creates the movement in Helios and returns the movement Helios sends back. Errors
        /// produce a CtcMovementValidationFault with the reason text "Helios failed to create
        /// movement", and a result without a movement produces InvalidOperationException. These and
        /// any exception from the client are logged by the catch and rethrown, so a normal return
        /// always carries a non-null movement.
        /// </summary>
        private ICtcMovement InvokeHeliosGatewayToCreateMovement(ICtcMovement domain)
        {
            try
            {
                var createCtcMovementResult = HeliosGatewayServiceClient.CreateCtcMovement(domain);
                if (createCtcMovementResult.Errors.Any())
                {
                    Logger.Error(x => x.Message("Errors returned after invoking HeliosGatewayServiceClient to CreateCtcMovement."));
                    throw new FaultException<CtcMovementValidationFault>(
                    new CtcMovementValidationFault { ValidationErrors = createCtcMovementResult.Errors.ToList() }, "Helios failed to create movement");
                }

                if (createCtcMovementResult.Movement == null)
                {
                    Logger.Error(x => x.Message("No Movement on CreateCtcMovementResult after invoking HeliosGatewayServiceClient to CreateCtcMovement."));
                    throw new InvalidOperationException("No Movement on createCtcMovementResult");
                }

                return createCtcMovementResult.Movement;
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected error occurred when while invoking HeliosGatewayServiceClient to CreateCtcMovement. See error logs").Exception(e));
                throw;
            }
        }

        /// <summary>
        /// Sends movement changes to Helios and returns nothing on success. When Helios reports
        /// errors it throws a CtcMovementValidationFault, which is logged and rethrown as on the
        /// create path.
        /// </summary>
        private void InvokeHeliosGatewayToUpdateMovement(ICtcMovement domain)
        {
            try
            {
                var updateCtcMovementResult = HeliosGatewayServiceClient.UpdateCtcMovement(domain);
                if (updateCtcMovementResult.Errors.Any())
                {
                    Logger.Error(x => x.Message("Errors returned after invoking HeliosGatewayServiceClient to UpdateCtcMovement."));
                    throw new FaultException<CtcMovementValidationFault>(
                        new CtcMovementValidationFault { ValidationErrors = updateCtcMovementResult.Errors.ToList() });
                }
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected error occurred when while invoking HeliosGatewayServiceClient to UpdateCtcMovement. See error logs").Exception(e));
                throw;
            }
        }

        public GetMessageByIdResponse GetMessageById(GetMessageByIdRequest request)
        {
            Logger.Debug(x => x.Message("Received request to get Helios message with Id: [{0}] and trader reference: [{1}]", request.MessageLogId, request.TraderReferenceNumber));

            // Looks up the message by message log id and trader reference; when Helios returns
            // nothing, the response still comes back, with ResponseMessage null and no fault.
            ICtcResponse domain = HeliosGatewayServiceClient.GetMessageById(request.MessageLogId, request.TraderReferenceNumber);

            return new GetMessageByIdResponse()
            {
                ResponseMessage = (domain != null) ? CtcResponseDtoMapper.ToDto(domain) : null
            };
        }

        public GetTransitionalPeriodEndDateResponse GetTransitionalPeriodEndDate(GetTransitionalPeriodEndDateRequest request)
        {
            Logger.DebugFormat("Processing request to get transitional Period EndDate");

            DateTime transitionalEndDate = GetTransitionalPeriodEndDate();

            return new GetTransitionalPeriodEndDateResponse { TransitionalPeriodEndDate = transitionalEndDate };
        }

        /// <summary>
        /// Reads the end date cache-aside: a non-empty cached string is deserialized, while a null
        /// or empty entry triggers a fetch and a store before the value is returned.
        /// GenerateUnloadingPermissionReport and the public GetTransitionalPeriodEndDate both go
        /// through here.
        /// </summary>
        private DateTime GetTransitionalPeriodEndDate()
        {
            Logger.Debug(x => x.Message("Checking local cache to see if a value is stored for cache key: [{0}]", m_CacheKeyForCtcTransitionalEndDate));

            string cachedData = CacheServiceClient.Get(m_CacheKeyForCtcTransitionalEndDate);

            if (!string.IsNullOrEmpty(cachedData))
            {
                Logger.Debug(x => x.Message("Cache returned Transitional Period End Date. Returning Deserialized results"));
                // The cached value must be JSON for TransitionalPeriodEndDateWrapper; a malformed
                // entry makes DeserializeObject throw.
                return JsonConvert.DeserializeObject<TransitionalPeriodEndDateWrapper>(cachedData).TransitionalPeriodEndDate;
            }

            // If the cache is empty, fetch data and (re)populate the cache:
            TransitionalPeriodEndDateWrapper transitionalPeriodEndDate = FetchData();
            StoreTransitionalPeriodEndDateCache(transitionalPeriodEndDate);

            return transitionalPeriodEndDate.TransitionalPeriodEndDate;
        }

        public GetCtcDeclarationInformationResponse GetCtcDeclarationInformation(GetCtcDeclarationInformationRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to get CTC Declaration Information"));

            // The request query is mapped to the domain query before the data provider runs it.
            IList<ICtcDeclarationInformationData> ctcDeclarationInformationList = m_DataProvider.GetCtcDeclarationInformationDataList(request.Query.ToDomain());
            var result = new GetCtcDeclarationInformationResponse();

            // A null list from the provider returns a response whose list is left unset; an empty
            // list instead yields an empty DTO list.
            if (ctcDeclarationInformationList == null)
            {
                return result;
            }

            // Only the declaration id, the LRN and the trader reference are copied into each DTO.
            result.CtcDeclarationInformationList = ctcDeclarationInformationList.Select(
                (data) => new CtcDeclarationInformationDto()
                {
                    CtcDeclarationId = data.CtcDeclarationId,
                    LocalReferenceNumber = data.LocalReferenceNumber,
                    TraderReferenceNumber = data.TraderReferenceNumber
                })
                .ToList();

            return result;
        }
    }
}
