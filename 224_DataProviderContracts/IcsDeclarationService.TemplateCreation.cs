/*
 * Serves declaration-notification reads and creates ICS declaration templates. Template creation
 * converts the DTO to a domain template and validates it locally at commit level. It then stamps
 * the calling user's name and sends the template to the Helios gateway. Only when the gateway
 * reports no errors is the template upserted locally and the template lookup cache invalidated.
 * Local validation failures and gateway errors both reach the client as the same
 * IcsDeclarationTemplateValidationFault, which carries a list of messages.
 */
using System;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.IcsDeclarationService.Model;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Mapping;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.ServiceContracts;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;


namespace CYRETIX.Sequoia.IcsDeclarationService
{
  public partial class IcsDeclarationService : IIcsDeclarationService
  {
    //Helios Gateway service calls
    public GetIcsDeclarationNotificationResponse GetIcsDeclarationNotification(GetIcsDeclarationNotificationRequest request)
    {
      Logger.Debug(x => x.Message("Received request to get Declaration notification with Id: [{0}] and lrn: [{1}]", request.MessageId, request.LocalReferenceNumber));
      //call Helios Gateway
      var iIcsDeclarationNotification = HeliosGatewayServiceClient.GetIcsDeclarationNotification(request.LocalReferenceNumber, request.MessageId);
      // A null notification from the gateway gives a response whose notification is null, not an
      // error.
      return new GetIcsDeclarationNotificationResponse
               {
                 IcsDeclarationNotification = (iIcsDeclarationNotification != null)
                   ? iIcsDeclarationNotification.ToDto()
                   : null
               };
    }

    public CreateIcsDeclarationTemplateResponse CreateIcsDeclarationTemplate(CreateIcsDeclarationTemplateRequest request)
    {

      var icsDeclarationTemplate = IcsDeclarationTemplateDtoMapper.ToDomain(request.IcsDeclarationTemplate, m_DomainEntitiesProvider);

      Logger.Debug(x => x.Message("Processing request to Create ICS declaration template with Name: [{0}]", icsDeclarationTemplate.Name));
      // Validation runs before the user lookup and the gateway call, so an invalid template
      // triggers no remote call.
      ValidateIcsDeclarationTemplate(icsDeclarationTemplate);

      // This stays Guid.Empty when the request carries no credential, and that later decides
      // whether ModifiedBy on the stored data is set or left null.
      Guid icsUserGuid = default(Guid);
      var credential = GetCredentialFromOperationContext(OperationContext.Current);
      if (credential != null)
      {
        var user = UserService.GetUserInformationById(credential.UserId);

        // An existing CreatedBy is kept, so re-saving a template does not replace its creator,
        // while ModifiedBy always becomes the current user's name.
        if (String.IsNullOrEmpty(icsDeclarationTemplate.Declaration.CreatedBy))
        {
          icsDeclarationTemplate.Declaration.CreatedBy = user.FullName;
        }
        icsDeclarationTemplate.Declaration.ModifiedBy = user.FullName;
        icsUserGuid = user.Id;
      }

      Logger.Debug(x => x.Message("Invoking Helios gateway to Create ICS declaration for ICS declaration template with Name: [{0}]", icsDeclarationTemplate.Name));
      var result = HeliosGatewayServiceClient.CreateIcsDeclarationTemplate(icsDeclarationTemplate);

      // Any gateway error ends the method before the local upsert, so this call never stores a
      // template the gateway rejected.
      if (result.Errors.Any())
      {
        Logger.Debug(x => x.Message("The following Helios Validation errors occurred for ICS declaration template with Name: [{0}] {1}{2}",
                                    icsDeclarationTemplate.Name,
                                    Environment.NewLine,
                                    string.Join(Environment.NewLine, result.Errors)));
        throw new FaultException<IcsDeclarationTemplateValidationFault>(
        new IcsDeclarationTemplateValidationFault
        {
          ValidationErrors = result.Errors
        });
      }

      //Upsert to database
      var templateData = icsDeclarationTemplate.ToData();
      // The local record stores the user's id, not their name. With no credential it gets null
      // rather than an empty Guid.
      if (icsUserGuid != Guid.Empty) templateData.ModifiedBy = icsUserGuid;
      else templateData.ModifiedBy = null;

      Logger.Debug(x => x.Message("Invoking data provider to UpsertIcsDeclarationTemplate for name matching: [{0}]", templateData.Name));
      m_DataProvider.UpsertIcsDeclarationTemplate(templateData);

      Logger.Debug(x => x.Message("Invalidating Look up cache."));
      // The cache is invalidated only after the upsert, so the next template lookup reloads and
      // sees the new or changed template.
      InvalidateLookupCache(typeof(Common.Domain.Entities.Lookup.IIcsDeclarationTemplateLookup));

      return (new CreateIcsDeclarationTemplateResponse());
    }

    private static void ValidateIcsDeclarationTemplate(Common.Domain.Entities.Ics.IIcsDeclarationTemplate icsDeclarationTemplate)
    {
      Logger.Debug(x => x.Message("About to validate ICS declaration template with Name: [{0}]", icsDeclarationTemplate.Name));

      // The context asks for commit-time validation up to the Error level. Every item returned
      // counts as a failure, and only its ErrorMessage reaches the client.
      var validationErrors = (icsDeclarationTemplate.Validate(new CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.ValidationContext
                                                              {
                                                                ValidationLevel = Common.Domain.Validation.ValidationLevel.Error,
                                                                ValidationMode = Common.Domain.Validation.ValidationMode.UpToSpecifiedLevel,
                                                                ValidationType = Common.Domain.Validation.ValidationType.Commit
                                                              })).ToList();

      if (validationErrors.Any())
      {
        Logger.Debug(x => x.Message("Validation errors occurred"));
        throw new FaultException<IcsDeclarationTemplateValidationFault>(
          new IcsDeclarationTemplateValidationFault
          {
            ValidationErrors = validationErrors.Select(x => x.ErrorMessage).ToList()
          });
      }
    }
  }
}
