/*
 * Links an existing job to an existing CDS declaration described by an XML request. SaveRecord
 * validates the XML against LinkJobToCdsDeclaration.xsd and deserializes it. It then finds the job
 * by reference and the declaration by MRN or LRN, rejects trader dress rehearsal declarations and
 * import/export mismatches, and asks the job service to link them unless the declaration already
 * has a linked job. Service clients are created on first use and then cached. Failure messages
 * gather in m_MappingErrors, which ends with ReturnValue "False"; success gives "True".
 */
using System;
using System.Collections.Generic;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.Api.XmlMapping;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.JobService;
using Microsoft.Practices.Unity;
using ErrorResponse=CYRETIX.Sequoia.Api.Contracts.DataContracts.Response.ErrorResponse;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS;
using CYRETIX.Sequoia.Api.Common.Domain;

namespace CYRETIX.Sequoia.Api.Services.Requests
{
  public class LinkJobToCdsDeclarationRequest
  {
    #region Private

    private readonly IServiceClientFactory m_ServiceClientFactory;
    private readonly IUnityContainer m_InjectionContainer;
    private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
    private IJobServiceClient m_JobService;
    private IEntityLinkingServiceClient m_EntityLinkingService;
    private ICdsDeclarationServiceClient m_CdsDeclarationService;
    /// <summary>
    /// This list is never cleared, so messages from an earlier SaveRecord call on the same instance
    /// appear again in later error responses.
    /// </summary>
    private readonly IList<string> m_MappingErrors;
    /// <summary>
    /// Set by SaveRecord before any service is used, because the job client's credential is built
    /// from it.
    /// </summary>
    private Guid m_CallingUserId;
    private ILoggingService Logger
    {
      get;
      set;
    }

    /// <summary>
    /// The credential is attached only when the client is first created. Later SaveRecord calls
    /// with a different user on the same instance keep the first user's credential.
    /// </summary>
    private IJobServiceClient JobService
    {
      get
      {
        if (m_JobService != null)
        {
          return m_JobService;
        }
        m_JobService = m_ServiceClientFactory.GetServiceClient<IJobServiceClient>();
        var credential = m_DomainEntitiesProvider.CreateSequoiaEntity<ICredential>();
        credential.UserId = m_CallingUserId;
        m_JobService.Credential = credential;
        return m_JobService;
      }
    }

    private IEntityLinkingServiceClient EntityLinkingService
    {
      get
      {
        if (m_EntityLinkingService != null)
        {
          return m_EntityLinkingService;
        }
        m_EntityLinkingService = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>();
        return m_EntityLinkingService;
      }
    }

    private ICdsDeclarationServiceClient CdsDeclarationService
    {
      get
      {
        if (m_CdsDeclarationService != null)
        {
          return m_CdsDeclarationService;
        }
        m_CdsDeclarationService = m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>();
        return m_CdsDeclarationService;
      }
    }

    #endregion

    public LinkJobToCdsDeclarationRequest(ILoggingService logger, IUnityContainer injectionContainer)
    {
      m_InjectionContainer = injectionContainer;
      Logger = logger;
      m_DomainEntitiesProvider = m_InjectionContainer.Resolve<IDomainEntitiesProvider>();
      m_ServiceClientFactory = m_InjectionContainer.Resolve<IServiceClientFactory>();
      m_MappingErrors = new List<string>();
    }

    public SequoiaApiResponse SaveRecord(string linkRequestContent, Guid callingUserId)
    {
      // This has to come first, since the first access to JobService reads this id.
      m_CallingUserId = callingUserId;
      var result = new SequoiaApiResponse();
      // Null or empty content is rejected before schema validation and sets ReturnValue to
      // "False".
      if (string.IsNullOrEmpty(linkRequestContent))
      {
        GenerateInvalidXmlErrorResponse(result, "Invalid Xml Input", "Xml input to send CDS declaration is invalid");
        return result;
      }
      if (!ValidateXmlInput(linkRequestContent, "LinkJobToCdsDeclaration.xsd", result))
      {
        Logger.Debug(x => x.Message("Failed to validate XML"));
        return result;
      }

      // Deserialization runs outside the try block, so exceptions thrown by the deserializer
      // propagate to the caller. A null result means the response already holds the errors.
      var linkJobToCdsDeclaration = DeSerializeFromCreateRequest(linkRequestContent, result);
      if (linkJobToCdsDeclaration == null)
      {
        Logger.Warn(string.Format("Unable to Deserialize XML Content: {0}", linkRequestContent));
        return result;
      }

      try
      {
        var jobHeader = JobService.GetJob(linkJobToCdsDeclaration.jobId.jobReference);
        if (jobHeader == null)
        {
          // Every failure path below adds a generic ErrorResponse and then, through
          // SetErrorResponse, a second one listing all gathered messages. The response therefore
          // carries two entries.
          m_MappingErrors.Add(string.Format("No Job record found with Job Reference:{0}", linkJobToCdsDeclaration.jobId.jobReference));
          GenerateSingleErrorResponse(result, Properties.Resources.MappingErrorTitle,
                                      Properties.Resources.NoBusinessObjectReturnedErrorMessage);
          SetErrorResponse(result);
          return result;
        }

        // GetCdsDeclaration records its own not-found message for the MRN or LRN. That is why this
        // branch adds nothing to m_MappingErrors.
        var existingCdsDeclaration = GetCdsDeclaration(linkJobToCdsDeclaration.cdsDeclarationId);
        if (existingCdsDeclaration == null)
        {
          GenerateSingleErrorResponse(result, Properties.Resources.MappingErrorTitle,
                                      Properties.Resources.NoBusinessObjectReturnedErrorMessage);
          SetErrorResponse(result);
          return result;
        }

        // Trader dress rehearsal declarations are test declarations and may not be linked to a
        // job.
        if (existingCdsDeclaration.IsTraderDressRehearsal)
        {
          m_MappingErrors.Add("Cannot link a test CDS declaration to a job");
          GenerateSingleErrorResponse(result, Properties.Resources.MappingErrorTitle,
                                      Properties.Resources.NoBusinessObjectReturnedErrorMessage);
          SetErrorResponse(result);
          return result;
        }
        if (!DoJobAndDeclarationTypesMatch(existingCdsDeclaration, jobHeader))
        {
          m_MappingErrors.Add("Declaration and Job Type mismatch");
          GenerateSingleErrorResponse(result, Properties.Resources.MappingErrorTitle,
                                      Properties.Resources.NoBusinessObjectReturnedErrorMessage);
          SetErrorResponse(result);
          return result;
        }
        // The services work with entity identifiers, so both ids are wrapped before linking.
        var existingCdsDeclarationIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(existingCdsDeclaration.Id);
        var existingJobIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IJobHeader>(jobHeader.Id);
        LinkCdsDeclarationToJob(existingCdsDeclarationIdentifier, existingJobIdentifier);
        // Within this call, the only message that can have been added here is the
        // already-associated one from LinkCdsDeclarationToJob.
        if (m_MappingErrors.Count != 0)
        {
          GenerateSingleErrorResponse(result, Properties.Resources.MappingErrorTitle,
                                      Properties.Resources.NoBusinessObjectReturnedErrorMessage);
          SetErrorResponse(result);
          return result;
        }
      }
      catch (Exception ex)
      {
        // Any exception from the service calls is logged in full, while the caller gets only a
        // generic message and ReturnValue "False".
        Logger.Error(x => x.Message("An unexpected exception occured when attempting to Link a CDS Declaration to a Job.").Exception(ex));
        m_MappingErrors.Add("Unable to link a CDS Declaration to a Job. See Error Logs for more details.");
        GenerateSingleErrorResponse(result, Properties.Resources.MappingErrorTitle,
                                    Properties.Resources.NoBusinessObjectReturnedErrorMessage);
        SetErrorResponse(result);
        return result;
      }
      // The result is reported as the string "True", matching the "False" set on error paths.
      result.ReturnValue = "True";
      return result;
    }

    private bool DoJobAndDeclarationTypesMatch(ICdsDeclaration existingCdsDeclaration, IJobHeader jobHeader)
    {
      // For example, a job type containing "Export" with a declaration whose internal type counts
      // as export gives true. A job type containing neither "Import" nor "Export" always gives
      // false.
      if (IsImportJobAndDeclaration(jobHeader.Type, existingCdsDeclaration.InternalDeclarationType)
          || IsExportJobAndDeclaration(jobHeader.Type, existingCdsDeclaration.InternalDeclarationType))
      {
        return true;
      }
      return false;
    }

    private bool IsExportJobAndDeclaration(string jobHeaderType, ICdsInternalDeclarationTypeLookup internalDeclarationType)
    {
      // Contains is an ordinal, case-sensitive test, so a type spelled "export" does not match.
      return jobHeaderType.Contains("Export") && CdsDeclarationTypeFunctions.IsDeclarationExportType(internalDeclarationType.Id);
    }

    private bool IsImportJobAndDeclaration(string jobHeaderType, ICdsInternalDeclarationTypeLookup internalDeclarationType)
    {
      return jobHeaderType.Contains("Import") && CdsDeclarationTypeFunctions.IsDeclarationImportType(internalDeclarationType.Id);
    }

    /// <summary>
    /// All gathered messages go into one ErrorResponse, and the call is marked as failed with
    /// "False".
    /// </summary>
    private void SetErrorResponse(SequoiaApiResponse response)
    {
      var errorResponse = new Contracts.DataContracts.Response.ErrorResponse(Properties.Resources.XmlMappingErrorsOccuredMessage);
      foreach (var error in m_MappingErrors)
      {
        errorResponse.AddError(error);
      }
      response.Errors.Add(errorResponse);
      response.ReturnValue = "False";
    }

    /// <summary>
    /// The link is created only when no job is yet linked to the declaration. Otherwise the
    /// already-associated message is recorded and nothing changes.
    /// </summary>
    private void LinkCdsDeclarationToJob(IEntityIdentifier existingCdsDeclarationIdentifier, IEntityIdentifier existingJobIdentifier)
    {
      var linkedJob = EntityLinkingService.GetJobLinkedToCdsDeclaration(existingCdsDeclarationIdentifier);
      if (linkedJob == null)
      {
        JobService.LinkCdsDeclarationToJob(existingCdsDeclarationIdentifier, existingJobIdentifier);
        return;
      }
      m_MappingErrors.Add("Declaration record is already associated");
    }

    /// <summary>
    /// The identity is a choice element: Item holds the reference, and ItemElementName says which
    /// kind it is.
    /// </summary>
    private ICdsDeclaration GetCdsDeclaration(cdsDeclarationIdentityType declarationReferenceNumberType)
    {
      var referenceNumber = declarationReferenceNumberType.Item;
      // Anything other than MRN is treated as an LRN.
      if (declarationReferenceNumberType.ItemElementName == CdsReferenceNumnerItemChoiceType.MRN)
      {
        var entityIdentifier = GetCdsDeclarationFromMovementReferenceNumber(referenceNumber);
        if (entityIdentifier != null)
        {
          // If the identifier lookup succeeds but GetDeclaration returns null, no message is added
          // here, and SaveRecord reports only its generic error.
          return CdsDeclarationService.GetDeclaration(entityIdentifier);
        }
        m_MappingErrors.Add(string.Format("Unable to locate a declaration record for MRN:{0}", referenceNumber));
        return null;
      }
      var cdsDeclarationIdentifier = GetCdsDeclarationFromLocaReferenceNumber(referenceNumber);
      if (cdsDeclarationIdentifier != null)
      {
        return CdsDeclarationService.GetDeclaration(cdsDeclarationIdentifier);
      }
      m_MappingErrors.Add(string.Format("Unable to locate a declaration record for LRN:{0}", referenceNumber));
      return null;
    }

    private IEntityIdentifier GetCdsDeclarationFromMovementReferenceNumber(string declarationReferenceNumber)
    {
      return CdsDeclarationService.GetDeclarationIdentifierFromMovementReferenceNumber(declarationReferenceNumber);
    }

    private IEntityIdentifier GetCdsDeclarationFromLocaReferenceNumber(string declarationReferenceNumber)
    {
      return CdsDeclarationService.GetDeclarationIdentifierFromLrn(declarationReferenceNumber);
    }

    private static void GenerateSingleErrorResponse(SequoiaApiResponse response, string header, string errorMessage)
    {
      var errorResponse = new ErrorResponse(header);
      errorResponse.AddError(errorMessage);
      response.Errors.Add(errorResponse);
    }

    /// <summary>
    /// The fixed text "someXml" is what gets reported, not the content itself. The caller logs the
    /// actual content.
    /// </summary>
    private linkJobToCdsDeclaration DeSerializeFromCreateRequest(string contentToDeSerialize, SequoiaApiResponse response)
    {
      var resultObject = m_InjectionContainer.Resolve<IXmlSerialization>().DeserializeFromXml<linkJobToCdsDeclaration>(contentToDeSerialize);
      if (resultObject != null)
      {
        return resultObject;
      }
      m_MappingErrors.Add("Unable to deserialize XML content: someXml");
      GenerateSingleErrorResponse(response, "Invalid Xml Input", Properties.Resources.NoBusinessObjectReturnedErrorMessage);
      SetErrorResponse(response);
      return null;
    }

    /// <summary>
    /// Used only for empty input, and it sets ReturnValue to "False" alongside the error.
    /// </summary>
    private void GenerateInvalidXmlErrorResponse(Contracts.DataContracts.Response.SequoiaApiResponse response, string invalidXmlInput, string errorMessage)
    {
      var errorResponse = new Contracts.DataContracts.Response.ErrorResponse(invalidXmlInput);
      errorResponse.AddError(errorMessage);
      response.Errors.Add(errorResponse);
      response.ReturnValue = "False";
    }

    private bool ValidateXmlInput(string xmlInput, string xsdDocumentFileName, SequoiaApiResponse response)
    {
      var xmlDocumentValidator = m_InjectionContainer.Resolve<IXmlDocumentValidator>();
      var validationErrors = xmlDocumentValidator.ValidateXml(xmlInput, xsdDocumentFileName);
      // The flag is true when errors exist, so the method returns true only when validation found
      // none. On failure it also sets ReturnValue to "False".
      bool isValid = validationErrors.Count > 0;
      if (isValid)
      {
        var errorResponse = new ErrorResponse(Properties.Resources.XmlSchemaValidationFailedTitle);
        foreach (var validationError in validationErrors)
        {
          errorResponse.AddError(validationError);
        }
        response.Errors.Add(errorResponse);
        response.ReturnValue = "False";
      }
      return !isValid;
    }
  }
}
