using System;
using CYRETIX.Common.Logging;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService;
using CYRETIX.Sequoia.Service.Contracts.CtcService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.CommonDto.Mappers;
using CYRETIX.Sequoia.CtcService.Model;
using CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Arrival;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Common.Domain.Constants;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Arrival;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts;
using CYRETIX.Sequoia.Server.Client.MessageLogService;
using CYRETIX.Sequoia.Service.Contracts.MessageLogService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.MessageLogService.Dto;

namespace CYRETIX.Sequoia.CtcService
{
    public partial class CtcService : ICtcService
    {
        public GetCtcMovementInformationResponse GetCtcMovementInformation(GetCtcMovementInformationRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to get CTC Movement Information"));
            var dataList = m_DataProvider.GetCtcMovementInformationDataList(request.Query.ToDomain());

            var response = new GetCtcMovementInformationResponse();
            if (dataList != null)
            {
                response.CtcMovementInformationList = dataList.Select(data => new Service.Contracts.CtcService.Dto.CtcMovementInformationDto
                {
                    CtcMovementId = data.CtcMovementId,
                    TraderReferenceNumber = data.TraderReferenceNumber,
                    IsFallbackProcedure = data.IsFallbackProcedure
                }).ToList();
            }

            return response;
        }

        public SaveCtcArrivalResponse SaveCtcArrival(SaveCtcArrivalRequest request)
        {
            var ctcArrival = request.CtcArrival.ToDomain(m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message("Processing request to save CTC Arrival with MRN: [{0}] for TraderReference: [{1}]", ctcArrival.MovementReferenceNumber, ctcArrival.TraderReference));
            ValidateArrival(ctcArrival);

            var currentCredential = GetCredentialFromOperationContext(OperationContext.Current);
            if (currentCredential != null)
            {
                var userInformation = UserServiceClient.GetUserInformationById(currentCredential.UserId);
                if (string.IsNullOrEmpty(ctcArrival.CreatedBy))
                {
                    ctcArrival.CreatedBy = userInformation.FullName;
                }
                ctcArrival.ModifiedBy = userInformation.FullName;
            }

            var arrivalData = ctcArrival.ToData();
            arrivalData.ModifiedBy = currentCredential?.UserId;

            Logger.Debug(x => x.Message("Invoking data provider to upsert CTC arrival information for CTC arrival with MRN: [{0}] for TraderReference: [{1}]", ctcArrival.MovementReferenceNumber, ctcArrival.TraderReference));
            var arrivalId = m_DataProvider.UpsertCtcArrivalInformation(arrivalData);
            ctcArrival.Id = arrivalId;

            Logger.Debug(x => x.Message("Invoking Helios gateway to save CTC arrival for CTC arrival with MRN: [{0}] for TraderReference: [{1}]", ctcArrival.MovementReferenceNumber, ctcArrival.TraderReference));
            string serialisedPayload;
            var saveResult = HeliosGatewayServiceClient.SaveCtcArrival(ctcArrival, out serialisedPayload);
            if (saveResult.Errors.Any())
            {
                Logger.Debug(x => x.Message("The following Helios Validation errors occurred for CTC declaration with MRN: [{0}] {1}{2}",
                                            ctcArrival.MovementReferenceNumber,
                                            Environment.NewLine,
                                            string.Join(Environment.NewLine, saveResult.Errors)));

                throw new FaultException<CtcArrivalValidationFault>(new CtcArrivalValidationFault { ValidationErrors = saveResult.Errors });
            }

            PublishArrivalSavedEvent(ctcArrival);

            CreateMessageLogForArrival(ctcArrival, serialisedPayload);

            return new SaveCtcArrivalResponse { ArrivalId = arrivalId };
        }

        private void CreateMessageLogForArrival(ICtcArrival ctcArrival, string serialisedPayload)
        {
            var datTimeNow = DateTime.Now;

            MessageLogService.CreateMessageLog(new CreateMessageLogRequest()
            {
                MessageLog = new MessageLogDto()
                {
                    CreatedOn = datTimeNow,
                    Direction = "Out",
                    EntityId = ctcArrival.Id,
                    EntityType = "ICtcArrival",
                    Gateway = "Helios",
                    Message = serialisedPayload,
                    ModifiedOn = datTimeNow,
                    SentOn = datTimeNow,
                    ProcessUri = "save\\ctc\\arrival",
                    MessageType = "SaveCtcArrival",
                    State = "Transmitted",
                    UserId = GetCredentialFromOperationContext(OperationContext.Current)?.UserId
                }
            });
        }

        private void PublishArrivalSavedEvent(ICtcArrival ctcArrival)
        {
            var ctcArrivalPayload = new CtcArrivalSummaryPayload()
            {
                MovementReferenceNumber = ctcArrival.MovementReferenceNumber,
                Status = string.IsNullOrEmpty(ctcArrival.LatestStatusDescription) ? "Arrival created" : "Arrival updated",
                StatusDate = DateTime.Now,
                StatusCode = ctcArrival.LatestStatusCode ?? CtcStatusCodes.Created,
                IsSimplified = ctcArrival.IsSimplified ?? false,
                ArrivalId = ctcArrival.Id
            };

            var payload = m_XmlSerialization.SerializeObjectToXml(ctcArrivalPayload);
            PublishMessage(payload, "ctcArrivalSavedEvent");
        }

        public GetCtcArrivalResponse GetCtcArrival(GetCtcArrivalRequest request)
        {
            Logger.Debug(x => x.Message("Received request to GetCtcArrival with  Trader Reference: [{0}] , Movement Reference matching: [{1}]",
                request.TraderReference,
                request.MovementReferenceNumber));

            Logger.Debug(x => x.Message("Invoking Helios Gateway Service to GetCtcArrival with Trader Reference: [{0}] , Movement Reference matching: [{1}]",
                request.TraderReference,
                request.MovementReferenceNumber));

            var ctcArrival = HeliosGatewayServiceClient.GetCtcArrival(request.TraderReference, request.MovementReferenceNumber);
            if (ctcArrival == null)
            {
                throw new InvalidOperationException("Unable to get CTC arrival from Helios.");
            }

            ctcArrival.TraderReference = request.TraderReference;
            ctcArrival.MovementReferenceNumber = request.MovementReferenceNumber;

            MapLocallyStoredDataToCtcArrival(ctcArrival);

            var ctcArrivalDto = CtcArrivalDtoMapper.ToDto(ctcArrival);
            return new GetCtcArrivalResponse { CtcArrival = ctcArrivalDto };
        }

        private void MapLocallyStoredDataToCtcArrival(ICtcArrival arrivalDomain)
        {
            var arrivalData = m_DataProvider.GetCtcArrival(arrivalDomain.MovementReferenceNumber, arrivalDomain.TraderReference);
            if (arrivalData == null)
            {
                Logger.Debug(x => x.Message("Unable to find CTC arrival in locally stored data, for trader reference: [{0}]", arrivalDomain.TraderReference));
                return;
            }

            arrivalDomain.Id = arrivalData.CtcArrivalId;
            if (arrivalData.DestinationTraderId.HasValue)
            {
                arrivalDomain.DestinationTraderId = arrivalData.DestinationTraderId;
            }
        }
    }
}
