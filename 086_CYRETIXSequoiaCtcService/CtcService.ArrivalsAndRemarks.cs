/*
 * Serves CTC arrivals, unloading remarks, arrival templates and movements by combining the Helios
 * gateway client with the local data provider. Arrival saves write locally before calling Helios,
 * while template saves write locally only after Helios reports no errors. Reads take the entity
 * from Helios and then overlay the ids and trader links stored locally. The user behind the
 * current WCF operation context supplies the created and modified names and ids. Private helpers
 * build the unloading permission report for the print service and map paged find rows and
 * linked-entity rows into DTOs and domain entities.
 */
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
using SaveCtcArrivalRequest = CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts.SaveCtcArrivalRequest;
using CYRETIX.Sequoia.CtcService.UnloadingPermissionReport;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.UnloadingRemarks;
using CYRETIX.Sequoia.Common.Domain.Entities.PrintService;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.UnloadingRemarks;
using CYRETIX.Sequoia.Common.Domain.Reports;
using System.Transactions;
using System.Runtime.CompilerServices;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Validation.Attributes;
using Newtonsoft.Json;
using CYRETIX.Sequoia.Service.Common;
using CreateArrivalTemplateRequest = CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts.CreateArrivalTemplateRequest;
using UpdateArrivalTemplateRequest = CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts.UpdateArrivalTemplateRequest;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.AgentInventory;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.CtcService.Mappers;
using CYRETIX.Sequoia.CtcService.Model.HeliosContracts;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto;

namespace CYRETIX.Sequoia.CtcService
{
    public partial class CtcService : ICtcService
    {
        public GetCtcMovementInformationResponse GetCtcMovementInformation(GetCtcMovementInformationRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to get CTC Movement Information"));
            // The query DTO is converted to its domain form before the provider runs it.
            var dataList = m_DataProvider.GetCtcMovementInformationDataList(request.Query.ToDomain());

            var response = new GetCtcMovementInformationResponse();
            // When the provider returns null, CtcMovementInformationList is not assigned and keeps
            // whatever the response class defaults it to.
            if (dataList != null)
            {
                // Only three fields are carried into each DTO: the movement id, the trader
                // reference and the fallback-procedure flag.
                response.CtcMovementInformationList = dataList.Select(data => new Service.Contracts.CtcService.Dto.CtcMovementInformationDto
                {
                    CtcMovementId = data.CtcMovementId,
                    TraderReferenceNumber = data.TraderReferenceNumber,
                    IsFallbackProcedure = data.IsFallbackProcedure
                }).ToList();
            }

            return response;
        }

        /// <summary>
        /// The steps run in a fixed order: validate, stamp user names, upsert locally to obtain the
        /// arrival id, then send to Helios. The local row already exists when Helios is called, and
        /// it stays even if Helios returns validation errors. The event and the message log,
        /// however, happen only after Helios accepts the arrival.
        /// </summary>
        public SaveCtcArrivalResponse SaveCtcArrival(SaveCtcArrivalRequest request)
        {
            var ctcArrival = request.CtcArrival.ToDomain(m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message("Processing request to save CTC Arrival with MRN: [{0}] for TraderReference: [{1}]", ctcArrival.MovementReferenceNumber, ctcArrival.TraderReference));
            ValidateArrival(ctcArrival);

            // When there is no credential, CreatedBy and ModifiedBy keep the values mapped from
            // the request, and the data row's ModifiedBy becomes null through the ?. below.
            var currentCredential = GetCredentialFromOperationContext(OperationContext.Current);
            if (currentCredential != null)
            {
                var userInformation = UserServiceClient.GetUserInformationById(currentCredential.UserId);
                // CreatedBy is filled only when it is empty, so a creator name already on the
                // request survives later saves. ModifiedBy is always replaced with the current
                // user's full name.
                if (string.IsNullOrEmpty(ctcArrival.CreatedBy))
                {
                    ctcArrival.CreatedBy = userInformation.FullName;
                }
                ctcArrival.ModifiedBy = userInformation.FullName;
            }

            var arrivalData = ctcArrival.ToData();
            // The data row stores the user id here, while the domain entity holds the user's full
            // name in its ModifiedBy.
            arrivalData.ModifiedBy = currentCredential?.UserId;

            Logger.Debug(x => x.Message("Invoking data provider to upsert CTC arrival information for CTC arrival with MRN: [{0}] for TraderReference: [{1}]", ctcArrival.MovementReferenceNumber, ctcArrival.TraderReference));
            var arrivalId = m_DataProvider.UpsertCtcArrivalInformation(arrivalData);
            // The local id is copied back so that the published event (ArrivalId) and the message
            // log (EntityId) refer to the stored arrival.
            ctcArrival.Id = arrivalId;

            Logger.Debug(x => x.Message("Invoking Helios gateway to save CTC arrival for CTC arrival with MRN: [{0}] for TraderReference: [{1}]", ctcArrival.MovementReferenceNumber, ctcArrival.TraderReference));
            string serialisedPayload;
            // The client returns, through the out parameter, the serialised payload it sent. That
            // text becomes the body of the message log entry.
            var saveResult = HeliosGatewayServiceClient.SaveCtcArrival(ctcArrival, out serialisedPayload);
            // Any Helios error stops the save with a typed WCF fault that carries all the errors.
            // Neither the event nor the message log is produced in that case.
            if (saveResult.Errors.Any())
            {
                Logger.Debug(x => x.Message("The following Helios Validation errors occurred for CTC declaration with MRN: [{0}] {1}{2}",
                                            ctcArrival.MovementReferenceNumber,
                                            Environment.NewLine,
                                            string.Join(Environment.NewLine, saveResult.Errors)));

                throw new FaultException<CtcArrivalValidationFault>(new CtcArrivalValidationFault { ValidationErrors = saveResult.Errors });
            }

            // The event is published before the log entry is written, so a failure while logging
            // leaves an event already sent.
            PublishArrivalSavedEvent(ctcArrival);

            CreateMessageLogForArrival(ctcArrival, serialisedPayload);

            return new SaveCtcArrivalResponse { ArrivalId = arrivalId };
        }

        /// <summary>
        /// Records the outgoing Helios message for the saved arrival. A single DateTime.Now value
        /// fills CreatedOn, ModifiedOn and SentOn, so all three match exactly. The user id is read
        /// again from the operation context and is null when there is no credential.
        /// </summary>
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

        /// <summary>
        /// Builds the arrival-saved event. A null or empty latest status description gives "Arrival
        /// created", and any other value gives "Arrival updated". A null status code falls back to
        /// CtcStatusCodes.Created, and a null IsSimplified becomes false. For example, an arrival
        /// with description "Accepted" and IsSimplified null publishes "Arrival updated" with
        /// IsSimplified false.
        /// </summary>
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

            // This event is serialised as XML, while the movement-status event further down is
            // sent as JSON.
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

            // Helios is the source of the arrival, and a null result stops the call with an
            // InvalidOperationException.
            var ctcArrival = HeliosGatewayServiceClient.GetCtcArrival(request.TraderReference, request.MovementReferenceNumber);
            if (ctcArrival == null)
            {
                throw new InvalidOperationException("Unable to get CTC arrival from Helios.");
            }

            // The request's trader reference and MRN are written onto the result before the local
            // lookup, because MapLocallyStoredDataToCtcArrival searches by exactly these two
            // values.
            ctcArrival.TraderReference = request.TraderReference;
            ctcArrival.MovementReferenceNumber = request.MovementReferenceNumber;

            MapLocallyStoredDataToCtcArrival(ctcArrival);

            var ctcArrivalDto = CtcArrivalDtoMapper.ToDto(ctcArrival);
            return new GetCtcArrivalResponse { CtcArrival = ctcArrivalDto };
        }

        /// <summary>
        /// Overlays locally held data onto an arrival read from Helios. If no local row matches,
        /// the arrival is left exactly as Helios returned it. Otherwise the local id is always
        /// copied, and the destination trader id is copied only when the stored value has one, so a
        /// Helios value is never cleared by a local null.
        /// </summary>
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

        /// <summary>
        /// Passes an empty string as the mapper's second argument. It serialises the report data
        /// with a new XmlSerialization instead of the m_XmlSerialization field, then sends the XML
        /// on to build the print request.
        /// </summary>
        private void ProcessTransitionalPeriodUnloadingPermissionReport(GenerateUnloadingPermissionReportRequest request, CtcUnloadingPermissionReportDataMapper mapper, ICtcResponse response)
        {
            var data = mapper.MapCtcUnloadingPermissionReportData(response, string.Empty);

            string reportXmlString = ((IXmlSerialization)new XmlSerialization()).SerializeObjectToXml(data);

            ProcessUnloadingPermissionReport(reportXmlString, request.MovementReferenceNumber, request.TraderReference);
        }

        /// <summary>
        /// Builds a print request for the unloading permission report. It needs a stored arrival
        /// for the MRN and trader reference, and a user found from that arrival's ModifiedBy id,
        /// which is set when SaveCtcArrival runs with a credential. That user becomes the report's
        /// author, user and site. A missing arrival or user stops it with an
        /// InvalidOperationException thrown by the helpers.
        /// </summary>
        private void ProcessUnloadingPermissionReport(string reportXml, string movementReferenceNumber, string traderReference)
        {
            var arrival = GetArrivalData(movementReferenceNumber, traderReference);

            var userInformation = GetUserInformation(arrival.ModifiedBy);

            // The role may be null, in which case both the role name and the print client name are
            // sent as null.
            var userRole = GetUserReportRole(userInformation);

            var printServiceRequest = m_DomainEntitiesProvider.CreateSequoiaEntity<IReportReferenceData>();

            printServiceRequest.Author = userInformation.UserName;
            printServiceRequest.UserId = userInformation.Id;
            printServiceRequest.SiteId = userInformation.SiteId;
            printServiceRequest.UserRole = userRole != null ? userRole.RoleName : null;
            printServiceRequest.PrintClientName = userRole != null ? userRole.PrintClientName : null;
            printServiceRequest.ReportDataSource = reportXml;
            printServiceRequest.ReportName = "UnloadingPermissionReport";
            printServiceRequest.SuppressPrint = false;
            // The report is tied to the local arrival id, not to the MRN.
            printServiceRequest.EntityId = arrival.CtcArrivalId;

            SerialiseAndSendReferenceData(printServiceRequest);
        }

        private IUserInformation GetUserInformation(Guid? userId)
        {
            // A null id means there is nobody to look up, so this fails before the user service is
            // called.
            if (!userId.HasValue)
            {
                Logger.Error(x => x.Message("User Id is null, unable to obtain user information to generate a unloading permission report for arrival"));
                throw new InvalidOperationException("User Id is null, Unable to obtain user information to generate unloading permission report");
            }

            Logger.Debug(x => x.Message("Retrieving the submitted by user info: [{0}]",userId.Value));
            var userInformation = UserServiceClient.GetUserInformationById(userId.Value);
            
            // A user service answer of null is treated as failure. The user information is only
            // returned once it is known to be non-null.
            if (userInformation == null)
            {
                Logger.Error(x => x.Message("Unable to retrieve user with Name: [{0}]",userId.Value));
                throw new InvalidOperationException(string.Format("User service did not provide a user with Name: [{0}]", userId.Value));
            }

            Logger.Debug(x => x.Message("Successfully obtained a user with user Id: [{0}]. This user will be set as the report context", userId.Value));
            return userInformation;
        }

        private ICtcArrivalData GetArrivalData(string movementReferenceNumber, string traderReference)
        {
            var arrivalData = m_DataProvider.GetCtcArrival(movementReferenceNumber, traderReference);
            // A row whose id is Guid.Empty counts as no record, in the same way as a null row.
            if (arrivalData == null || arrivalData.CtcArrivalId == Guid.Empty)
            {
                Logger.Debug(x=>x.Message("No arrival recored exists for MovementReferenceNumber: [{0}] and trader reference: [{1}]", movementReferenceNumber, traderReference));
                throw new InvalidOperationException(
                    string.Format("No arrival recored exists for MovementReferenceNumber: [{0}] and trader reference: [{1}]",
                    movementReferenceNumber, traderReference));
            }
            return arrivalData;
        }

        public GetCtcUnloadingRemarksResponse GetCtcUnloadingRemarks(GetCtcUnloadingRemarksRequest request)
        {
            Logger.Debug(x => x.Message("Received request to GetCtcUnloadingRemarks with  Trader Reference: [{0}] , Movement Reference matching: [{1}]",
                    request.TraderReference, request.MovementReferenceNumber));
            Logger.Debug(x => x.Message("Invoking Helios Gateway Service to GetCtcUnloadingRemarks with Trader Reference: [{0}] , Movement Reference matching: [{1}]",
                    request.TraderReference, request.MovementReferenceNumber));
            // The argument order here is MRN first, then trader reference, which is the reverse of
            // GetCtcArrival's call.
            var result = HeliosGatewayServiceClient.GetCtcUnloadingRemarks(request.MovementReferenceNumber, request.TraderReference);

            // All three parts must come back from Helios. If the result, the arrived declaration
            // or the remarks is null, an exception is thrown.
            if (result == null || result.CtcArrivedDeclaration == null || result.CtcUnloadingRemarks == null)
            {
                throw new InvalidOperationException("Unable to get CTC UnloadingRemarks from Helios.");
            }

            // These values are set before the local lookup because the overlay method searches by
            // them.
            result.CtcUnloadingRemarks.TraderReference = request.TraderReference;
            result.CtcUnloadingRemarks.MovementReferenceNumber = request.MovementReferenceNumber;

            MapLocallyStoredDataToCtcUnloadingRemarks(result.CtcUnloadingRemarks);

            return new GetCtcUnloadingRemarksResponse
            {
                CtcUnloadingRemarks = CtcUnloadingRemarksDtoMapper.ToDto(result.CtcUnloadingRemarks),
                CtcArrivedDeclaration = CtcDeclarationDtoMapper.ToDto(result.CtcArrivedDeclaration)
            };
        }

        /// <summary>
        /// Unlike the arrival overlay, this copies the destination trader id even when it is null.
        /// It also replaces TraderReference and MRN with the stored values. A missing local row
        /// leaves the Helios remarks untouched.
        /// </summary>
        private void MapLocallyStoredDataToCtcUnloadingRemarks(ICtcUnloadingRemarks resultCtcUnloadingRemarks)
        {
            var unloadingData = m_DataProvider.GetCtcUnloadingRemarks(resultCtcUnloadingRemarks.MovementReferenceNumber, resultCtcUnloadingRemarks.TraderReference);

            if (unloadingData == null)
            {

                Logger.Debug(x => x.Message("Unable to find CTC unloading remarks in locally stored data, for trader reference: [{0}]",
                    resultCtcUnloadingRemarks.TraderReference));
                return;
            }
            resultCtcUnloadingRemarks.TraderAtDestinationId = unloadingData.DestinationTraderId;
            resultCtcUnloadingRemarks.Id = unloadingData.CtcUnloadingRemarksId;
            resultCtcUnloadingRemarks.TraderReference = unloadingData.TraderReference;
            resultCtcUnloadingRemarks.MovementReferenceNumber = unloadingData.MovementReferenceNumber;
        }

        public UpdateCtcMovementStatusResponse UpdateCtcMovementStatus(UpdateCtcMovementStatusRequest request)
        {
            try
            {
                Logger.Info(x => x.Message("Processing request to update CTC movement status for TraderReference: [{0}]", request.TraderReference));

                // The credential is used without a null check, so a call with no credential throws
                // inside the try, where it is logged and rethrown.
                var credential = GetCredentialFromOperationContext(OperationContext.Current);
                Logger.Debug(x => x.Message("Invoking user service to get user information by ID: [{0}]", credential.UserId));
                var userInfo = UserServiceClient.GetUserInformationById(credential.UserId);

                Logger.Debug(x => x.Message("Invoking Helios service to update movement status to code: [{0}] for TraderReference: [{1}]", request.StatusCode, request.TraderReference));
                // Helios is updated first. The event below is published only if this call returns
                // without throwing.
                HeliosGatewayServiceClient.UpdateCtcMovementStatus(request.TraderReference, request.StatusCode, request.Reason, userInfo.FullName);

                var eventPayload = new CtcMovementStatusUpdateEventPayload
                {
                    TraderReference = request.TraderReference,
                    DeclarationStatusCode = request.StatusCode,
                    DeclarationStatus = m_LookupService.GetSingleLookup<ICtcStatusLookup>("Code = {0}", request.StatusCode)?.Description,
                    DeclarationStatusDate = DateTime.Now
                };

                PublishMessage(JsonConvert.SerializeObject(eventPayload), "ctcMovementStatusUpdateEvent");
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected exception occurred attempting to update CTC movement status for TraderReference: [{0}]", request.TraderReference).Exception(e));
                throw;
            }

            // The response is empty. Success is signalled only by the absence of an exception.
            return new UpdateCtcMovementStatusResponse();
        }

        /// <summary>
        /// Template creation is the reverse of SaveCtcArrival: Helios is called first, and the
        /// local upsert runs only when Helios returns no errors. A rejected template is therefore
        /// never stored locally.
        /// </summary>
        public CreateArrivalTemplateResponse CreateArrivalTemplate(CreateArrivalTemplateRequest request)
        {
            var ctcArrivalTemplate = CtcArrivalTemplateDtoMapper.ToDomain(request.CtcArrivalTemplate, m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message("Processing request to Create CTC arrival template with Name: [{0}]", ctcArrivalTemplate.Name));

            ValidateArrivalTemplate(ctcArrivalTemplate);

            // new Guid() is Guid.Empty. It stays empty when there is no credential, and then
            // becomes a null ModifiedBy on the stored data.
            var userId = new Guid();
            var credential = GetCredentialFromOperationContext(OperationContext.Current);
            if (credential != null)
            {
                var userInfo = UserServiceClient.GetUserInformationById(credential.UserId);

                // CreatedBy is filled only when it is empty, in the same way as for arrivals.
                // ModifiedBy and userId always come from the current user.
                if (string.IsNullOrEmpty(ctcArrivalTemplate.ArrivalTemplate.CreatedBy))
                {
                    ctcArrivalTemplate.ArrivalTemplate.CreatedBy = userInfo.FullName;
                }

                ctcArrivalTemplate.ArrivalTemplate.ModifiedBy = userInfo.FullName;
                userId = userInfo.Id;
            }

            Logger.Debug(x => x.Message("Invoking Helios gateway to Create CTC arrival for CTC arrival template with Name: [{0}]", ctcArrivalTemplate.Name));
            var result = HeliosGatewayServiceClient.CreateArrivalTemplate(ctcArrivalTemplate);

            if (result.Errors.Any())
            {
                Logger.Debug(x => x.Message("The following Helios Validation errors occurred for CTC arrival template with Name: [{0}] {1}{2}", ctcArrivalTemplate.Name, Environment.NewLine, string.Join(Environment.NewLine, result.Errors)));

                throw new FaultException<CtcArrivalTemplateValidationFault>(new CtcArrivalTemplateValidationFault { ValidationErrors = result.Errors });
            }

            var templateData = ctcArrivalTemplate.ToData();
            // For example, with no credential userId is Guid.Empty and ModifiedBy is stored as
            // null, while with a credential it is that user's id.
            if (userId != Guid.Empty)
            {
                templateData.ModifiedBy = userId;
            }
            else
            {
                templateData.ModifiedBy = null;
            }

            Logger.Debug(x => x.Message("Invoking data provider to UpsertCtcArrivalTemplate for name matching: [{0}]", templateData.Name));
            m_DataProvider.UpsertCtcArrivalTemplate(templateData);

            return new CreateArrivalTemplateResponse();
        }

        /// <summary>
        /// Update differs from create in two ways. CreatedBy is never touched, and ModifiedBy is
        /// stored as the Guid even without a credential, so it becomes Guid.Empty instead of null.
        /// </summary>
        public UpdateArrivalTemplateResponse UpdateArrivalTemplate(UpdateArrivalTemplateRequest request)
        {
            var ctcArrivalTemplate = CtcArrivalTemplateDtoMapper.ToDomain(request.CtcArrivalTemplate, m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message("Processing request to Update CTC arrival template with Name: [{0}]", ctcArrivalTemplate.Name));

            ValidateArrivalTemplate(ctcArrivalTemplate);

            var credential = GetCredentialFromOperationContext(OperationContext.Current);
            Guid userId = new Guid();
            if (credential != null)
            {
                var userInfo = UserServiceClient.GetUserInformationById(credential.UserId);
                ctcArrivalTemplate.ArrivalTemplate.ModifiedBy = userInfo.FullName;
                userId = userInfo.Id;
            }

            Logger.Debug(x => x.Message("Invoking Helios gateway to Update CTC declaration for CTC arrival template with Name: [{0}]", ctcArrivalTemplate.Name));
            var result = HeliosGatewayServiceClient.UpdateArrivalTemplate(ctcArrivalTemplate);

            if (result.Errors.Any())
            {
                Logger.Debug(x => x.Message("The following Helios Validation errors occurred for CTC arrival template with Name: [{0}] {1}{2}", ctcArrivalTemplate.Name, Environment.NewLine, string.Join(Environment.NewLine, result.Errors)));

                throw new FaultException<CtcArrivalTemplateValidationFault>(new CtcArrivalTemplateValidationFault { ValidationErrors = result.Errors });
            }

            var templateData = ctcArrivalTemplate.ToData();
            templateData.ModifiedBy = userId;

            Logger.Debug(x => x.Message("Invoking data provider to UpsertCtcArrivalTemplate for name matching: [{0}]", templateData.Name));
            m_DataProvider.UpsertCtcArrivalTemplate(templateData);

            return new UpdateArrivalTemplateResponse();
        }

            /// <summary>
            /// The logger is keyed on the declaring type of this method, which is CtcService.
            /// </summary>
            private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
            private static string m_CtcDataElementConditions = @"/lookup/ctcDataElementConditions";
            private static string m_CacheKeyForCtcTransitionalEndDate = "CtcTransitionalEndDate";
            /// <summary>
            /// Creates a movement that holds only a trader reference. A null or empty trader
            /// reference is rejected before anything is written. The returned id is the one
            /// produced by the provider's upsert.
            /// </summary>
            public CreateMovementLocallyResponse CreateMovementLocally(CreateMovementLocallyRequest request)
            {
                if (string.IsNullOrEmpty(request.TraderReference))
                {
                    throw new InvalidOperationException("A trader reference is required to create a movement locally");
                }

                ICtcMovementData data = new CtcMovementData
                {
                    TraderReference = request.TraderReference
                };

                Logger.Debug(x => x.Message("Invoking data provider to upsert movement for TraderReference [{0}]", request.TraderReference));
                Guid movementId = m_DataProvider.UpsertCtcMovementInformation(data);

                Logger.Debug(x => x.Message("Movement created with ID:[{0}]", movementId));

                return new CreateMovementLocallyResponse
                {
                    MovementId = movementId
                };
            }

            public GetArrivalTemplateResponse GetArrivalTemplate(GetArrivalTemplateRequest request)
            {
                Logger.Debug(x => x.Message("Received request to GetArrivalTemplate with Name: {0} ", request.TemplateName));

                Logger.Debug(x => x.Message("Invoking Helios Gateway Service to GetArrivalTemplate"));
                // A null result or any error from Helios throws an InvalidOperationException. The
                // Helios errors are not passed to the caller, unlike the faults thrown by template
                // create and update.
                GetArrivalTemplateResult getArrivalTemplateResult = HeliosGatewayServiceClient.GetArrivalTemplate(request.TemplateName);

                if (getArrivalTemplateResult == null ||
                    getArrivalTemplateResult.Errors.Any())
                {
                    throw new InvalidOperationException("Unable to get CTC Arrival template from Helios.");
                }

                Logger.Debug(x => x.Message("Invoking data provider to GetCtcArrivalTemplateByNaturalKey to map locally stored data to CTC Arrival with Template name: [{0}]", request.TemplateName));
                // The local row is matched by template name, which acts as the natural key here.
                ICtcArrivalTemplateData locallyStoredTemplateData = m_DataProvider.GetCtcArrivalTemplateByNaturalKey(request.TemplateName);

                if (locallyStoredTemplateData != null)
                {
                    Logger.Debug(x => x.Message("Mapping locally stored data to CTC Arrival template with Name: [{0}]", locallyStoredTemplateData.Name));
                    MapLocallyStoredTemplateDataToCtcArrivalTemplate(getArrivalTemplateResult.CtcArrivalTemplate, locallyStoredTemplateData);
                }
                else
                {
                    // With no local row, the template from Helios is returned without any local
                    // ids applied.
                    Logger.Warn(x => x.Message("Arrival template data was not found in the local database for trader reference: [{0}]. Locally stored data will not be mapped to template", request.TemplateName));
                }

                return new GetArrivalTemplateResponse
                {
                    CtcArrivalTemplate = getArrivalTemplateResult.CtcArrivalTemplate == null
                        ? null
                        : CtcArrivalTemplateDtoMapper.ToDto(getArrivalTemplateResult.CtcArrivalTemplate)
                };
            }

            /// <summary>
            /// Only non-null local ids replace the Helios values, while the name is always taken
            /// from the local row. The economic operator id is placed on the goods location as its
            /// associated account id.
            /// </summary>
            private void MapLocallyStoredTemplateDataToCtcArrivalTemplate(ICtcArrivalTemplate to, ICtcArrivalTemplateData from)
            {
                if (from.DestinationTraderId != null)
                {
                    to.ArrivalTemplate.DestinationTraderId = from.DestinationTraderId;
                }

                if (from.EconomicOperatorId != null)
                {
                    to.ArrivalTemplate.GoodsLocation.AssociatedAccountId = from.EconomicOperatorId;
                }

                to.Name = from.Name;
            }

            public GetLocallyStoredCtcDeclarationDetailsResponse GetLocallyStoredCtcDeclarationDetails(GetLocallyStoredCtcDeclarationDetailsRequest request)
            {
                Logger.Debug(x => x.Message("Received request to GetLocallyStoredCtcDeclarationDetails for CtcDeclaration with Id: {0} ", request.CtcDeclarationIdentifierDto.EntityId));

                // Reads only the local store, by entity id, and returns the local reference number
                // and trader reference. Helios is not called.
                ICtcDeclarationInformationData ctcDeclarationInformationData = m_DataProvider.GetLocallyStoredCtcDeclarationDetailsById(request.CtcDeclarationIdentifierDto.EntityId);

                return new GetLocallyStoredCtcDeclarationDetailsResponse
                {
                    LocalReferenceNumber = ctcDeclarationInformationData.LocalReferenceNumber,
                    TraderReference = ctcDeclarationInformationData.TraderReferenceNumber
                };
            }

            /// <summary>
            /// Maps one paged find row to a result DTO. The Type text comes from
            /// GetMovementTypeString using the arrival and departure flags. GuaranteeReference
            /// fills GuaranteeReferenceNumber, and the UTC status and transport times fill the
            /// DTO's fields without the Utc suffix.
            /// </summary>
            private CtcMovementFindResultDto Sel(PagedResult pagedResult)
            {
                var item = new CtcMovementFindResultDto
                {
                    Type = GetMovementTypeString(pagedResult.IsArrival, pagedResult.IsDeparture),
                    TraderReference = pagedResult.TraderReference,
                    LocalReferenceNumber = pagedResult.LocalReferenceNumber,
                    ConsigneeName = pagedResult.ConsigneeName,
                    ConsignorName = pagedResult.ConsignorName,
                    CreatedBy = pagedResult.CreatedBy,
                    CreatedOn = pagedResult.CreatedOn,
                    CustomerName = pagedResult.CustomerName,
                    GuaranteeAmount = pagedResult.GuaranteeAmount,
                    GuaranteeCurrency = pagedResult.GuaranteeCurrency,
                    GuaranteeReferenceNumber = pagedResult.GuaranteeReference,
                    ModifiedBy = pagedResult.ModifiedBy,
                    ModifiedOn = pagedResult.ModifiedOn,
                    MovementReferenceNumber = pagedResult.MovementReferenceNumber,
                    Procedure = pagedResult.IsSimplified == null ? null : pagedResult.IsSimplified == false ? "Normal" : "Simplified",
                    Status = pagedResult.StatusCodeDescription,
                    StatusDateTime = pagedResult.StatusDateTimeUtc,
                    TotalGrossMass = pagedResult.TotalGrossMass,
                    TransportCountry = pagedResult.TransportCountry,
                    TransportDateTime = pagedResult.TransportDateUtc,
                    TransportIdentity = pagedResult.TransportIdentity,
                    WriteOffDateTime = pagedResult.WriteOffDateTime,
                    IntoTransitDateTime = pagedResult.IntoTransitDateTime,
                    DepartureCustomsOffice = pagedResult.DepartureCustomsOffice,
                    DestinationCustomsOffice = pagedResult.DestinationCustomsOffice,
                    ExternalReferences = ExternalReferenceToDtoMapper.ToDtoList(pagedResult.ExternalReferences)
                };
                return item;
            }

            /// <summary>
            /// A thin wrapper that passes the DTO and the domain entities provider to the DTO
            /// mapper.
            /// </summary>
            private ICtcMovementAssociatedEntity CreateCtcMovementAssociatedEntity(CtcMovementAssociatedEntityDto x)
            {
                return CtcMovementAssociatedEntityDtoMapper.ToDomain(x, m_DomainEntitiesProvider);
            }

            /// <summary>
            /// Builds the domain entity with the linked-entity row's id as its identity. Each of
            /// the six optional foreign keys becomes a typed entity identifier only when it has a
            /// value, and the others stay unset. For example, a row with only ShipmentId and
            /// JobHeaderId set gets shipment and job identifiers and no others.
            /// </summary>
            private ICtcMovementAssociatedEntity ToDomain(ICtcMovementLinkedEntityData data)
            {
                ICtcMovementAssociatedEntity result = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcMovementAssociatedEntity>(data.CtcMovementLinkedEntityId);

                if (data.CdsDeclarationId.HasValue)
                {
                    result.CdsDeclarationIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(data.CdsDeclarationId.Value);
                }

                if (data.JobHeaderId.HasValue)
                {
                    result.JobIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IJobHeader>(data.JobHeaderId.Value);
                }

                if (data.ShipmentId.HasValue)
                {
                    result.ShipmentIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IShipment>(data.ShipmentId.Value);
                }

                if (data.ConsolidationId.HasValue)
                {
                    result.ConsolidationIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IConsolidation>(data.ConsolidationId.Value);
                }

                if (data.AgentInventoryId.HasValue)
                {
                    result.AgentInventoryIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IAgentInventory>(data.AgentInventoryId.Value);
                }

                if (data.CdsOleDeclarationId.HasValue)
                {
                    result.CdsOleDeclarationIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsOfflineExportDeclaration>(data.CdsOleDeclarationId.Value);
                }

                // These plain fields are copied whatever their value, including nulls.
                result.Type = data.Type;
                result.JobReference = data.JobReference;
                result.ShipmentReference = data.ShipmentReference;
                result.ConsolidationReference = data.ConsolidationReference;
                result.MovementReferenceNumber = data.MovementReferenceNumber;
                result.DeclarationUcr = data.DeclarationUcr;
                result.Packages = data.Packages;
                result.GrossWeight = data.GrossWeight;
                result.LocalReferenceNumber = data.LocalReferenceNumber;

                return result;
            }

            /// <summary>
            /// A data holder that pairs a CT guarantee user id with a user id and a conversation
            /// id.
            /// </summary>
            public class CtcUserRportLink
            {
                public Guid CtcCtGuaranteeUserId { get; set; }
                public Guid UserId { get; set; }
                public Guid ConversationId { get; set; }
            }
    }
}
