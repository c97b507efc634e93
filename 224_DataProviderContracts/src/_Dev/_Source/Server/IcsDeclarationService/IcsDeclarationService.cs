using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.AopPatterns.FluentExceptions;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.Error.Exceptions;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Builders;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.ServiceContracts;
using CYRETIX.Sequoia.SystemManagementService.Contracts.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using CYRETIX.Sequoia.Service.Contracts.MessageLogService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.MessageLogService.Dto;
using CYRETIX.Sequoia.Server.Client.UserManagementService.DataContracts;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Server.Client.SystemManagementService.DataContracts;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.ServiceContracts;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts;
using CYRETIX.Sequoia.Server.Client.MessageLogService;
using CYRETIX.Sequoia.Server.Client.SystemManagementService;
using CYRETIX.Sequoia.Server.Client.UserManagementService;
using CYRETIX.Sequoia.IcsDeclarationService.Model;
using CYRETIX.Sequoia.Service.Common.Authorization;
using CYRETIX.Common.Diagnostics;

namespace CYRETIX.Sequoia.IcsDeclarationService
{
  /// <summary>
  ///   Specifies the <see cref = "WorkerThreadPoolBehaviorAttribute" />, Service Behavior, 
  ///   <see cref = "ServiceBoundaryErrorHandlerAttribute" />, and Behavior Attribute.
  /// </summary>
  [WorkerThreadPoolBehavior, ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall),
  ServiceBoundaryErrorHandler]
  public partial class IcsDeclarationService : IIcsDeclarationService
  {
    #region Public Service Operations                    

    /// <summary>
    ///   Sends a single message log to the Sequoia message log persistence service.
    /// </summary>
    /// <param name = "currentUserCredential">Credentials to be used to access message log service.</param>
    /// <param name = "messageType">
    ///   Type of ICS message to log refer to 
    ///   <see cref = "Service.Contracts.IcsDeclarationService.Constants.IcsMessageTypeHeader" />.
    /// </param>
    /// <param name = "messagePayload">Payload of the message (i.e. the xml document).</param>
    /// <param name = "messageState">State of the message.</param>
    /// <param name="gateway">Which gateway this massage is being sent to.</param>
    /// <param name = "entityId">ID of the entity to associate the log with.</param>
    /// <param name = "entityType">Type of the entity to associate the log with.</param>
    /// <remarks>
    ///   This is a best effort call where the caller should always expect that message log persistence service is not available.
    ///   In this case the log will be discarded and no functionality of the service will fail.
    /// </remarks>
    private void CreateMessageLog(ICredential currentUserCredential, string messageType, string gateway, string messagePayload, string messageState, Guid? entityId, string entityType)
    {
      ThreadPool.QueueUserWorkItem(obj =>
      {
        try
        {
          Logger.Debug(x => x.Message("Invoking message log service to create message log for message type: [{0}]", messageType));

          var now = DateTime.Now;

          var messageLogServiceClient = this.m_ServiceClientFactory.GetServiceClient<IMessageLogServiceClient>();
          messageLogServiceClient.Credential = currentUserCredential;

          var messageLogResponse =
          messageLogServiceClient.CreateMessageLog(
          new CreateMessageLogRequest
          {
            MessageLog = new MessageLogDto
            {
              Gateway = gateway,
              Message = messagePayload,
              ProcessUri = this.TruncateString(string.Format(@"helios\icsdeclaration\{0}", messageType), 50),
              MessageType = messageType,
              Direction = "OUT",
              State = messageState,
              UserId = currentUserCredential?.UserId,
              EntityId = entityId,
              EntityType = entityType,
              SentOn = now,
              CreatedOn = now,
              ModifiedOn = now
            }
          });

          int? messageId = messageLogResponse?.MessageLog?.MessageId;

          if (messageId != null)
          {
            Logger.Debug(x => x.Message("Created message log successfully with MessageID: [{0}]", messageId.Value));
          }
          else
          {
            Logger.Warn(x => x.Message("Failed to create message log for message type: [{0}] with content: {1}{2}", messageType, Environment.NewLine, messagePayload));
          }
        }
        catch (Exception ex)
        {
          Logger.Warn(x => x.Message("An unexpected error occurred when attempting to create message log for message type: [{0}] with content: {1}{2}", messageType, Environment.NewLine, messagePayload)
              .Exception(ex));
        }
      });
    }

    /// <summary>
    ///   Gets the <see cref = "IcsDeclaration" /> list that are stored locally in the service's local repository.
    /// </summary>
    /// <param name = "request">The <see cref = "GetIcsDeclarationsRequest" />.</param>
    /// <returns>The <see cref = "GetIcsDeclarationsResponse" /> containing the the <see cref = "IcsDeclaration" /> list.</returns>
    [AuthorizeRequest("icsdeclaration/get")]
    public GetIcsDeclarationsResponse GetIcsDeclarations(GetIcsDeclarationsRequest request)
    {
      IList<IIcsDeclarationInformationData> declarations = m_IcsDeclarationLocalService.GetIcsDeclarations();
      return new GetIcsDeclarationsResponse
      {
        Declarations = declarations.Select(x => new IcsDeclarationInformationDto
        {
          IcsDeclarationId = x.IcsDeclarationId,
          LocalReferenceNumber = x.LocalReferenceNumber,
          MovementReferenceNumber = x.MovementReferenceNumber,
          StatusCode = x.StatusCode,
          StatusDateTime = x.StatusDateTime,
          ModifiedByUserId = x.ModifiedByUserId
        }).ToList()
      };
    }

    /// <summary>
    ///   Validates the given <see cref = "IcsDeclaration" /> but does not saves it locally.
    /// </summary>
    /// <param name = "request">The <see cref = "SaveIcsDeclarationRequest" />.</param>
    /// <returns>The <see cref = "SaveIcsDeclarationResponse" /> containing a collection of <see cref = "IcsDeclarationErrorDto" />.</returns>
    [AuthorizeRequest("icsdeclaration/save")]
    public SaveIcsDeclarationResponse ValidateIcsDeclaration(SaveIcsDeclarationRequest request)
    {
      try
      {
        request.IcsDeclaration.GuardNotNullWithDescription("request.IcsDeclaration");
        request.IcsDeclaration.GuardNotNullWithDescription("request.IcsDeclaration.ValidateIcsDeclaration");

        Logger.Debug(x => x.Message("Validating Ics declaration with LRN:: {0}",
                                    request.IcsDeclaration.ValidateIcsDeclaration.LocalReferenceNumber.ToString())
                                    .Identity(request.Credential));

        IIcsDeclaration declarationToSave = IcsDeclarationBuilder.FromValidateIcsDeclaration(request.IcsDeclaration);

        IEnumerable<IValidationError> validationErrors =
            m_IcsDeclarationBusinessService.ValidateIcsDeclaration(declarationToSave, request.Credential.ToUserAdUsername());

        return new SaveIcsDeclarationResponse { ErrorMessages = validationErrors.Select(x => x.ErrorMessage).ToList() };
      }
      catch (Exception e)
      {
          Logger.Error(x => x.Message("An unexpected error occurred when attempting to validate the Ics declaration.")
          .Identity(request.Credential)
          .Exception(e));

          throw;
      }
    }

    /// <summary>
    ///   Validates and then saves the given <see cref = "IcsDeclaration" /> locally.
    /// </summary>
    /// <param name = "request">The <see cref = "SaveIcsDeclarationRequest" />.</param>
    /// <returns>The <see cref = "SaveIcsDeclarationResponse" /> containing a collection of <see cref = "IcsDeclarationErrorDto" />.</returns>
    [AuthorizeRequest("icsdeclaration/save")]
    public SaveIcsDeclarationResponse SaveIcsDeclaration(SaveIcsDeclarationRequest request)
    {
      try
      {
        request.GuardNotNullWithDescription("request");
        request.IcsDeclaration.GuardNotNullWithDescription("request.IcsDeclaration");

        Logger.Debug(x => x.Message("Saving declaration with ID: {0}", request.IcsDeclaration.IcsDeclarationId).Identity(request.Credential));
        IIcsDeclaration declarationToSave = IcsDeclarationBuilder.FromIcsDeclarationDto(request.IcsDeclaration);

        // Note that we're setting the modified by user ID ourselves. The user ID(s) sent in from the client can not be trusted.
        declarationToSave.ModifiedByUserId = request.Credential.UserId;

        IList<IIcsDeclarationInformationData> declarations = m_IcsDeclarationLocalService.GetIcsDeclarations();

        IcsDeclarationInformationDto declarationInformationDto = new IcsDeclarationInformationDto
        {
          IcsDeclarationId = m_IcsDeclarationIdService.GenerateIcsDeclarationId(),
          LocalReferenceNumber = m_IcsDeclarationIdService.GenerateUniqueLocalReferenceNumber(declarations.Select(x => x.LocalReferenceNumber)),
          StatusCode = (int)IcsDeclarationStatus.New,
          StatusDateTime = DateTime.Now,
          ModifiedByUserId = request.Credential.UserId
        };

        declarationToSave.IcsDeclarationId = declarationInformationDto.IcsDeclarationId;
        declarationToSave.LocalReferenceNumber = declarationInformationDto.LocalReferenceNumber;
        declarationToSave.Status = new IcsDeclarationStatusLookup { Code = declarationInformationDto.StatusCode.Value };
        declarationToSave.StatusDateTime = declarationInformationDto.StatusDateTime.Value;

        var loggingIdentity = new LogIdentity(request.Credential, request.HostIp, Thread.CurrentThread.Name, request.ClientIp);

        IEnumerable<IValidationError> validationErrors =
            m_IcsDeclarationBusinessService.ValidateAndSaveIcsDeclaration(declarationToSave, request.Credential.ToUserAdUsername(), loggingIdentity);

        return new SaveIcsDeclarationResponse
        {
          ErrorMessages = validationErrors.Select(x => x.ErrorMessage).ToList(),
          SaveResult = declarationInformationDto
        };
      }
      catch (Exception e)
      {
          Logger.Error(x => x.Message("An unexpected error occurred when attempting to save the Ics declaration.")
          .Identity(request.Credential)
          .Exception(e));

          throw;
      }
    }

    /// <summary>
    ///   Gets the locally stored <see cref = "IcsDeclaration" /> that matches the given local reference number.
    /// </summary>
    /// <param name = "request">The <see cref = "GetLocallyStoredIcsDeclarationRequest" />.</param>
    /// <returns>The <see cref = "GetLocallyStoredIcsDeclarationResponse" /> containing the <see cref = "IcsDeclaration" />.</returns>
    [AuthorizeRequest.Regardless]
    public GetLocallyStoredIcsDeclarationResponse GetLocallyStoredIcsDeclaration(
        GetLocallyStoredIcsDeclarationRequest request)
    {
      try
      {
        request.GuardNotNullWithDescription("request");

        Logger.Debug(
            x =>
            x.Message("Getting locally stored declaration with LRN: {0}", request.LocalReferenceNumber)
                .Identity(request.Credential));
        IIcsDeclarationData declarationToReturn =
            m_IcsDeclarationLocalService.GetDeclaration(request.LocalReferenceNumber);
        return new GetLocallyStoredIcsDeclarationResponse
        {
          Declaration =
              declarationToReturn
              .IsNotNull(x => x.ToIcsDeclarationDto())
        };
      }
      catch (Exception e)
      {
          Logger.Error(x => x.Message("An unexpected error occurred when attempting to retrieve a locally stored Ics declaration.")
          .Identity(request.Credential)
          .Exception(e));

          throw;
      }
    }

    /// <summary>
    ///   Gets a list of locally stored <see cref = "IcsDeclaration" />s that match the given MRN.
    /// </summary>
    /// <param name = "request">The <see cref = "GetLocallyStoredIcsDeclarationByMrnRequest" />.</param>
    /// <returns>The <see cref = "GetLocallyStoredIcsDeclarationByMrnResponse" /> containing a list of <see cref = "IcsDeclaration" />s.</returns>
    [AuthorizeRequest.Regardless]
    public GetLocallyStoredIcsDeclarationByMrnResponse GetLocallyStoredIcsDeclarationsByMrn(
        GetLocallyStoredIcsDeclarationByMrnRequest request)
    {
      try
      {
        request.GuardNotNullWithDescription("request");

        Logger.Debug(
            x =>
            x.Message("Getting locally stored Ics declarations by MRN: {0}", request.MovementReferenceNumber)
                .Identity(request.Credential));
        IList<IIcsDeclarationData> declarations =
            m_IcsDeclarationLocalService.GetDeclarationsByMrnAndType(request.MovementReferenceNumber, request.IcsDeclarationTypeCode);
        return new GetLocallyStoredIcsDeclarationByMrnResponse
        {
          Declarations =
              declarations
              .IsNotNull(x => x.Select(a => a.ToIcsDeclarationDto()).ToList())
        };
      }
      catch (Exception e)
      {
          Logger.Error(x => x.Message("An unexpected error occurred when attempting to retrieve a locally stored Ics declaration.")
          .Identity(request.Credential)
          .Exception(e));

          throw;
      }
    }

    /// <summary>
    ///   Updates a locally stored <see cref = "IcsDeclaration" />.
    /// </summary>
    /// <param name = "request">The <see cref = "UpdateLocalIcsDeclarationRequest" />.</param>
    /// <returns>The <see cref = "UpdateLocalIcsDeclarationResponse" />.</returns>
    [AuthorizeRequest("icsdeclaration/save")]
    public UpdateLocalIcsDeclarationResponse UpdateLocalIcsDeclaration(UpdateLocalIcsDeclarationRequest request)
    {
      try
      {
        request.GuardNotNullWithDescription("request");
        request.Declaration.GuardNotNullWithDescription("request.Declaration");

        Logger.Debug(
            x => x.Message("Updating declaration with ID: {0}", request.Declaration.IcsDeclarationId).Identity(request.Credential));
        IIcsDeclaration declarationToSave = request.Declaration.ToIcsDeclaration();

        // Note that we're setting the modified by user ID ourselves. The user ID(s) sent in from the client can not be trusted.
        declarationToSave.ModifiedByUserId = request.Credential.UserId;

        this.ThrowFaultOnValidationErrors(m_IcsDeclarationBusinessService.ValidateIcsDeclaration(declarationToSave, request.Credential.ToUserAdUsername()));

        m_IcsDeclarationLocalService.UpdateDeclaration(declarationToSave.ToIcsDeclarationData(), request.HistoryComment);

        return new UpdateLocalIcsDeclarationResponse();
      }
      catch (Exception e)
      {
          Logger.Error(x => x.Message("An unexpected error occurred when attempting to update the locally stored Ics declaration.")
          .Identity(request.Credential)
          .Exception(e));

          throw;
      }
    }

    /// <summary>
    ///   Gets the locally stored, <see cref = "IcsDeclarationError" />s that match the given local reference number.
    /// </summary>
    /// <param name = "request">The <see cref = "GetIcsDeclarationErrorRequest" />.</param>
    /// <returns>The <see cref = "GetIcsDeclarationErrorResponse" /> containing the <see cref = "IcsDeclarationError" />s.</returns>
    [AuthorizeRequest.Regardless]
    public GetIcsDeclarationErrorResponse GetLatestIcsDeclarationErrors(GetIcsDeclarationErrorRequest request)
    {
      try
      {
        List<IcsDeclarationErrorDto> retVal = new List<IcsDeclarationErrorDto>();
        request.GuardNotNullWithDescription("request");

        IIcsDeclaration icsDec = m_IcsDeclarationLocalService.GetDeclaration(request.LocalReferenceNumber).ToIcsDeclaration();
        icsDec.IsNotNull(x => retVal = x.FunctionalErrors.Select(a => a.ToIcsDeclarationErrorDto()).ToList());

        return new GetIcsDeclarationErrorResponse
        {
          Errors = retVal
        };
      }
      catch (Exception e)
      {
          Logger.Error(x => x.Message("An unexpected error occurred when attempting to retrieve errors for the locally stored Ics declaration.")
          .Identity(request.Credential)
          .Exception(e));

          throw;
      }
    }

    /// <summary>
    /// Takes a <see cref="CreateMessageLogRequest"/> from which it creates a server <see cref="CreateMessageLogRequest"/> and
    /// creates a <see cref="MessageLogDto"/>.
    /// </summary>
    /// <param name="request">The <see cref="CreateMessageLogRequest"/>.</param>
    /// <returns><see cref="CreateMessageLogResponse"/> containing the created <see cref="MessageLogDto"/>.</returns>
    public CreateMessageLogResponse CreateMessageLog(CreateMessageLogRequest request)
    {
      if (request.MessageLog == null)
      {
        throw new InvalidParameterException("request.CreateMessageLog");
      }

      try
      {
        Logger.Debug(x => x.Message("Creating a message log."));

        var localRequest = this.m_DtoMappingService.Translate<Server.Client.MessageLogService.CreateMessageLogRequest>(request);

        using (var messageLogServiceClient = this.m_ServiceClientFactory.GetServiceClient<IMessageLogServiceClient>())
        {
          messageLogServiceClient.Credential = request.Credential;

          var localResponse = messageLogServiceClient.CreateMessageLog(localRequest);

          Logger.Debug(x => x.Message("Created a message log with id: {0}.", localResponse.MessageLog.MessageId));

          var result = this.m_DtoMappingService.Translate<CreateMessageLogResponse>(localResponse);

          return result;
        }
      }
      catch (Exception ex)
      {
          Logger.Error(x => x.Message("An unexpected error occurred when attempting to create a message log.")
          .Identity(request.Credential)
          .Exception(ex));

          throw;
      }
    }

    /// <summary>
    ///   Make a request to the server to store additional query information
    /// </summary>
    /// <param name="request">The <see cref="SaveAdditionalInformationQueryRequest"/>.</param>
    /// <returns>The <see cref="SaveAdditionalInformationQueryResponse"/>.</returns>
    [AuthorizeRequest("icsdeclaration/save")]
    public SaveAdditionalInformationQueryResponse SaveAdditionalInformationQuery(SaveAdditionalInformationQueryRequest request)
    {
      try
      {
        request.GuardNotNullWithDescription("request");

        var localRequest = m_DtoMappingService.Translate<Server.Client.IcsDeclarationService.SaveAdditionalInformationQueryRequest>(request);

        var heliosResult = m_IcsDeclarationServiceClient.SaveAdditionalInformationQuery(localRequest);

        return heliosResult.PayLoad.ToSaveAdditionalInformationQueryResponse();
      }
      catch (Exception e)
      {
          Logger.Error(x => x.Message("An unexpected error occurred when attempting to store additional information query.")
          .Identity(request.Credential)
          .Exception(e));

          throw;
      }
    }

    /// <summary>
    ///   Get additional information query from server
    /// </summary>
    /// <param name="request">The <see cref="GetAdditionalInformationQueryRequest"/>.</param>
    /// <returns>The <see cref="GetAdditionalInformationQueryResponse"/>.</returns>
    [AuthorizeRequest("icsdeclaration/save")]
    public GetAdditionalInformationQueryResponse GetAdditionalInformationQuery(GetAdditionalInformationQueryRequest request)
    {
      try
      {
          request.GuardNotNullWithDescription("request");

          var localRequest = m_DtoMappingService.Translate<Server.Client.IcsDeclarationService.GetAdditionalInformationQueryRequest>(request);

          var heliosResult = m_IcsDeclarationServiceClient.GetAdditionalInformationQuery(localRequest);

          return heliosResult.PayLoad.ToGetAdditionalInformationQueryResponse();
      }
      catch (Exception e)
      {
          Logger.Error(x => x.Message("An unexpected error occurred when attempting to get additional information query.")
          .Exception(e));

          throw;
      }
    }

    /// <summary>
    ///   Get IE928 IE929 Notifications from server associated to given local reference number
    /// </summary>
    /// <param name="request">The <see cref="GetIcsDeclarationNotificationRequest"/>.</param>
    /// <returns>The <see cref="GetIcsDeclarationNotificationResponse"/>.</returns>
    [AuthorizeRequest("icsdeclaration/get")]
    public GetIcsDeclarationNotificationResponse GetIcsDeclarationNotifications(GetIcsDeclarationNotificationRequest request)
    {
        try
        {
            request.GuardNotNullWithDescription("request");

            var localRequest = m_DtoMappingService.Translate<Server.Client.IcsDeclarationService.GetIcsDeclarationNotificationRequest>(request);

            var heliosResult = m_IcsDeclarationServiceClient.GetIcsDeclarationNotifications(localRequest);

            return heliosResult.PayLoad.ToGetIcsDeclarationNotificationResponse();
        }
        catch (Exception e)
        {
            Logger.Error(x => x.Message("An unexpected error occurred when attempting to get IcsDeclarationNotification.")
          .Exception(e));

            throw;
        }
    }

    /// <summary>
    ///   Calls the createReferenceTemplate operation on Service Client to create reference template on the server side.
    /// </summary>
    /// <param name="request">The create reference template request object.</param>
    /// <returns>The response for reference template creation.</returns>
    [AuthorizeRequest("icsdeclaration/save")]
    public CreateIcsDeclarationTemplateResponse CreateIcsDeclarationTemplate(CreateIcsDeclarationTemplateRequest request)
    {
      try
      {
        request.GuardNotNullWithDescription("request");

        request.Credential.GuardNotNullWithDescription("request.Credential");

        request.IcsDeclarationTemplate.GuardNotNullWithDescription("request.IcsDeclarationTemplate");

        var icsDeclarationTemplate = IcsDeclarationTemplateBuilder.FromIcsDeclarationTemplateDto(request.IcsDeclarationTemplate);

        this.ThrowFaultOnValidationErrors(m_IcsDeclarationTemplateBusinessService.ValidateIcsDeclarationTemplate(icsDeclarationTemplate));

        var templateData = icsDeclarationTemplate.ToIcsDeclarationTemplateData();

        // Note that we're setting the modified by user ID ourselves. The user ID(s) sent in from the client can not be trusted.
        templateData.ModifiedByUserId = request.Credential.UserId;

        m_IcsDeclarationLocalService.SaveIcsDeclarationTemplate(templateData);

        return new CreateIcsDeclarationTemplateResponse();
      }
      catch (Exception e)
      {
          Logger.Error(x => x.Message("An unexpected error occurred when attempting to create template.")
          .Identity(request.Credential)
          .Exception(e));

          throw;
      }
    }

    /// <summary>
    ///   Calls the updateIcsDeclarationTemplate operation on Service Client to update a reference template on the server side.
    /// </summary>
    /// <param name="request">The update IcsDeclarationTemplate request object.</param>
    /// <returns>The response for template update.</returns>
    [AuthorizeRequest("icsdeclaration/save")]
    public UpdateIcsDeclarationTemplateResponse UpdateIcsDeclarationTemplate(UpdateIcsDeclarationTemplateRequest request)
    {
      try
      {
        request.GuardNotNullWithDescription("request");

        request.Credential.GuardNotNullWithDescription("request.Credential");

        request.IcsDeclarationTemplate.GuardNotNullWithDescription("request.IcsDeclarationTemplate");

        var icsDeclarationTemplate = request.IcsDeclarationTemplate.ToIcsDeclarationTemplate();

        this.ThrowFaultOnValidationErrors(m_IcsDeclarationTemplateBusinessService.ValidateIcsDeclarationTemplate(icsDeclarationTemplate));

        var templateData = icsDeclarationTemplate.ToIcsDeclarationTemplateData();

        // Note that we're setting the modified by user ID ourselves. The user ID(s) sent in from the client can not be trusted.
        templateData.ModifiedByUserId = request.Credential.UserId;

        m_IcsDeclarationLocalService.UpdateIcsDeclarationTemplate(templateData);
      }
      catch (Exception e)
      {
          Logger.Error(x => x.Message("An unexpected error occurred when attempting to update IcsDeclarationTemplate.")
          .Identity(request.Credential)
          .Exception(e));

          throw;
      }

      return new UpdateIcsDeclarationTemplateResponse();
    }

    /// <summary>
    ///   Calls the findIcsDeclarationTemplate operation on Service Client to find a reference template on the server side.
    /// </summary>
    /// <param name="request">The GetIcsDeclarationTemplateRequest request object.</param>
    /// <returns>The response with the find IcsDeclarationTemplate result.</returns>
    [AuthorizeRequest("icsdeclaration/get")]
    public GetIcsDeclarationTemplateResponse GetIcsDeclarationTemplate(GetIcsDeclarationTemplateRequest request)
    {
      try
      {
        request.GuardNotNullWithDescription("request");

        request.Credential.GuardNotNullWithDescription("request.Credential");

        var findResult = m_IcsDeclarationLocalService.FindIcsDeclarationTemplate(request.GetIcsDeclarationTemplateCriteria.ToIcsDeclarationTemplateParameters(), request.PageInformation.ToPagingParameters())
                        .Into(pagedResult => pagedResult.ToDto());

        return new GetIcsDeclarationTemplateResponse { PageInformation = findResult.PageInformation.ToDto(), IcsDeclarationTemplates = findResult.List };
      }
      catch (Exception e)
      {
          Logger.Error(x => x.Message("An unexpected error occurred when attempting to get IcsDeclarationTemplate.")
          .Identity(request.Credential)
          .Exception(e));

          throw;
      }
    }

    /// <summary>
    ///   Calls the deleteIcsDeclarationTemplate operation on Service Client to delete a reference template on the server side.
    /// </summary>
    /// <param name="request">The delete IcsDeclarationTemplate request object.</param>
    /// <returns>The response for IcsDeclarationTemplate deletion.</returns>
    [AuthorizeRequest("icsdeclaration/save")]
    public DeleteIcsDeclarationTemplateResponse DeleteIcsDeclarationTemplate(DeleteIcsDeclarationTemplateRequest request)
    {
      try
      {
        request.GuardNotNullWithDescription("request");

        request.Credential.GuardNotNullWithDescription("request.Credential");

        var localRequest = m_DtoMappingService.Translate<Server.Client.HeliosGatewayService.HeliosContracts.DeleteIcsDeclarationTemplateRequest>(request);

        this.ThrowFaultOnHeliosError(m_IcsDeclarationTemplateServiceClient.DeleteIcsDeclarationTemplate(localRequest));
      }
      catch (Exception e)
      {
          Logger.Error(x => x.Message("An unexpected error occurred when attempting to delete template.")
          .Identity(request.Credential)
          .Exception(e));

          throw;
      }

      return new DeleteIcsDeclarationTemplateResponse();
    }

    /// <summary>
    ///   Generate a declaration report.
    /// </summary>
    /// <param name="request">The report request <see cref="GenerateIcsDeclarationReportRequest"/>.</param>
    /// <returns>The declaration report response <see cref="GenerateIcsDeclarationReportResponse"/>.</returns>
    [AuthorizeRequest("icsdeclaration/get")]
    public GenerateIcsDeclarationReportResponse GenerateIcsDeclarationReport(GenerateIcsDeclarationReportRequest request)
    {
      DateTime executedAt = DateTime.Now;

      try
      {
        request.GuardNotNullWithDescription("request");
        request.Credential.GuardNotNullWithDescription("request.Credential");

        var disableDestinationCheck = m_AuthorizationService.CheckIsAuthorized(request.Credential, AuthorizationRequestNames.DisableDestinationCheckForDeclarationReport);

        Logger.Debug(x => x.Message("Generating declaration report for user id: {0}", request.Credential.UserId).Identity(request.Credential));

        // Retrieve user information
        var userManagementServiceClient = this.m_ServiceClientFactory.GetServiceClient<IUserManagementServiceClient>();
        var userInformation = userManagementServiceClient.GetUser(request.Credential.UserId);

        var operationalUnitId = request.Credential.TryAndGetOperationalUnitId();
        
        var systemManagementServiceClient = this.m_ServiceClientFactory.GetServiceClient<ISystemManagementServiceClient>();

        string icsCountryCode;
        var permittedOfficeIds = new Guid[0];

        if (operationalUnitId == null)
        {
          // If no operational unit is selected, we can't determine country or offices
          icsCountryCode = null;
        }
        else
        {
          // Check the operational unit type
          var operationalUnit = systemManagementServiceClient.GetOperationalUnit(operationalUnitId.Value).OperationalUnit;

          if (operationalUnit.OperationalUnitType.Code == OperationalUnitTypeConstants.NationalCentralOfficeUkKentType)
          {
            // For national offices, derive country from kent system wide settings
            icsCountryCode = systemManagementServiceClient.GetSystemWideSettings().KentOfficeCountryCode;
          }
          else
          {
            // For non-national offices, retrieve the reference data from its national central office
            var gatewaySetting = systemManagementServiceClient.GetGatewaySettingByOperationalUnitId(operationalUnitId.Value).GatewaySetting;
            icsCountryCode = gatewaySetting.NationalStateCode;
            permittedOfficeIds = gatewaySetting.GetPermittedOfficeGuids();

            // Always include the current office in the list of accessible offices
            permittedOfficeIds = permittedOfficeIds.Concat(new[] { operationalUnitId.Value }).ToArray();
          }
        }

        var localRequest = new Server.Client.HeliosGatewayService.HeliosContracts.GenerateIcsDeclarationReportRequest
        {
            Params = new Server.Client.HeliosGatewayService.HeliosContracts.GenerateIcsDeclarationReportRequestParameters
            {
                DateFrom = request.Params.DateFrom,
                DateTo = request.Params.DateTo,
                DepartureCountryCode = request.Params.National ? icsCountryCode : request.Params.DepartureCountryCode,
                DestinationCountryCode = request.Params.National ? null : request.Params.DestinationCountryCode,
                DepartureOfficeId = request.Params.DepartureOfficeId,
                DestinationOfficeId = request.Params.DestinationOfficeId,
                AccessibleOfficeIds = permittedOfficeIds,
                DisableDestinationCheck = disableDestinationCheck
            }
        };

        using (var heliosGatewayServiceClient = this.m_ServiceClientFactory.GetServiceClient<IIcsDeclarationReportServiceClient>())
        {
          heliosGatewayServiceClient.Credential = request.Credential;

          var heliosResult = heliosGatewayServiceClient.GenerateIcsDeclarationReport(localRequest);

          return new GenerateIcsDeclarationReportResponse { Report = heliosResult.PayLoad.ReportToUploadToRts == null ? null : heliosResult.PayLoad.ReportToUploadToRts.ToDto(request.Credential.CountryCode, request.Credential.UserId, userInformation.UserInformation.Name, executedAt) };
        }
      }
      catch (Exception e)
      {
          Logger.Error(x => x.Message("An unexpected error occurred when attempting to generate the declaration report.")
          .Identity(request.Credential)
          .Exception(e));

          throw;
      }
    }
    #endregion Public Service Operations
  }
}
