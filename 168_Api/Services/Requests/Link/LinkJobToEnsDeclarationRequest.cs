/*
 * Links an import job to a locally stored ENS (safety and security) declaration named in an XML
 * request. SaveRecord checks the XML against a schema and deserializes it. It then fetches the job
 * through a job service client and the declaration through a CDS client, by LRN or by MRN, and
 * asks the job service to link them. Every failure adds an ErrorResponse to one response object
 * that is created in the constructor, and sets ReturnValue to "False". A second SaveRecord call on
 * the same instance therefore adds to the same response. Both service clients are created lazily
 * on first use.
 */
using System;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Api.Common.Domain.Ens;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.Api.Properties;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.JobService;
using CYRETIX.Sequoia.Server.Client.CdsService;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Api.Services.Requests.Link
{
    public class LinkJobToEnsDeclarationRequest
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly SequoiaApiResponse m_SequoiaApiResponse;
        private Guid m_CallingUserId;
        private IJobServiceClient m_JobServicedoNotUseDirectly;
        private ICdsDeclarationServiceClient m_CdsDeclarationServiceDoNotUseDirectly;
        private readonly IUnityContainer m_InjectionContainer;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IServiceClientFactory m_ServiceClientFactory;

        /// <summary>
        /// Creates the job client on first access and attaches a credential built from
        /// m_CallingUserId at that moment. Later changes to m_CallingUserId do not reach a client
        /// that already exists.
        /// </summary>
        private IJobServiceClient JobService
        {
            get
            {
                if (m_JobServicedoNotUseDirectly != null )
                    return m_JobServicedoNotUseDirectly;

                m_JobServicedoNotUseDirectly = m_ServiceClientFactory.GetServiceClient<IJobServiceClient>();

                var credential = m_DomainEntitiesProvider.CreateSequoiaEntity<ICredential>();
                credential.UserId = m_CallingUserId;
                m_JobServicedoNotUseDirectly.Credential = credential;

                return m_JobServicedoNotUseDirectly;
            }
        }

        /// <summary>
        /// Unlike JobService, no credential is attached to this client.
        /// </summary>
        private ICdsDeclarationServiceClient CdsDeclarationService
        {
            get
            {
                if (m_CdsDeclarationServiceDoNotUseDirectly != null)
                    return m_CdsDeclarationServiceDoNotUseDirectly;

                m_CdsDeclarationServiceDoNotUseDirectly = m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>();

                return m_CdsDeclarationServiceDoNotUseDirectly;
            }
        }

        public LinkJobToEnsDeclarationRequest(IUnityContainer injectionContainer)
        {
            m_InjectionContainer = injectionContainer;
            m_DomainEntitiesProvider = m_InjectionContainer.Resolve<IDomainEntitiesProvider>();
            m_ServiceClientFactory = m_InjectionContainer.Resolve<IServiceClientFactory>();
            m_SequoiaApiResponse = new SequoiaApiResponse();
        }

        /// <summary>
        /// If the XML is empty, fails the schema or cannot be deserialized, the response is
        /// returned holding only those errors.
        /// </summary>
        public SequoiaApiResponse SaveRecord(string linkRequestContent, Guid callingUserId)
        {
            var request = GetlinkJobToEnsDeclaration(linkRequestContent);
            if (request == null)
                return m_SequoiaApiResponse;

            // The user id must be set before the first JobService access, because that access
            // fixes the credential.
            m_CallingUserId = callingUserId;
            try
            {
                var job = JobService.GetJob(request.jobId.jobReference);
                // The job must exist and its Type must contain "Import". This is a case-sensitive
                // substring check, so "ImportAir" passes and "import" does not.
                if (job == null || !job.Type.Contains("Import"))
                {
                    AddErrorToResponse(Resources.NoRecordsFoundErrorMessage, string.Format("Import job {0} not found.", request.jobId.jobReference));
                    return m_SequoiaApiResponse;
                }

                var ensDeclaration = GetDeclaration(request.ensDeclarationId);
                if (ensDeclaration == null)
                {
                    AddErrorToResponse(Resources.NoRecordsFoundErrorMessage, string.Format("ENS declaration {0} not found.", request.ensDeclarationId.Item));
                    return m_SequoiaApiResponse;
                }

                // The declaration identifier is built from the local detail's Id, while the job
                // identifier is derived from the job entity itself.
                var ensDeclarationReference = m_DomainEntitiesProvider.MakeEntityIdentifier<CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity.ISafetyAndSecurityDeclaration>(ensDeclaration.Id);
                var jobReference = m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(job);

                JobService.LinkSafetyAndSecurityDeclarationToJob(jobReference, ensDeclarationReference);
                // "True" is set only after the link call returns without throwing.
                m_SequoiaApiResponse.ReturnValue = true.ToString();
            }
            catch (Exception e)
            {
                // Every unexpected exception, including failures from the service clients, is
                // logged at error level and reported to the caller as a generic error.
                Logger.Error(x => x.Message("An unexpected exception occured when attempting to Link an ENS Declaration to a Job.").Exception(e));
                AddErrorToResponse(Resources.ExceptionOccured, "Unable to link an ENS Declaration to a Job. See Error Logs for more details.");
            }

            return m_SequoiaApiResponse;
        }

        private SafetyAndSecurityDeclarationLocalDetail GetDeclaration(ensDeclarationIdentityType entityType)
        {
            var identityType = entityType;
            // An LRN choice is looked up by local reference number. Any other choice value is
            // treated as a movement reference number.
            return (identityType.ItemElementName == EnsReferenceItemChoiceType.LRN)
                ? CdsDeclarationService.GetLocallyStoredSafetyAndSecurityDeclaration(identityType.Item)
                : CdsDeclarationService.GetLocallyStoredSafetyAndSecurityDeclarationByMovementReferenceNumber(identityType.Item);
        }

        private linkJobToEnsDeclaration GetlinkJobToEnsDeclaration(string linkRequestContent)
        {
            if (!XmlIsValid(linkRequestContent))
                return null;

            var request = m_InjectionContainer.Resolve<IXmlSerialization>().DeserializeFromXml<linkJobToEnsDeclaration>(linkRequestContent);
            // A null deserialization result is recorded as a mapping error, and null is still
            // returned so that SaveRecord stops.
            if (request == null)
                AddErrorToResponse(Resources.XmlMappingErrorsOccuredMessage, string.Format("Unable to deserialize XML content: {0}", linkRequestContent));

            return request;
        }

        private bool XmlIsValid(string xml)
        {
            // A null or empty input fails here without reaching schema validation.
            if (string.IsNullOrEmpty(xml))
            {
                AddErrorToResponse("Invalid Xml Input", "Xml input to link job to ens declaration is invalid");
                return false;
            }

            var errors = m_InjectionContainer.Resolve<IXmlDocumentValidator>().ValidateXml(xml, "LinkJobToEnsDeclaration.xsd");
            // This is called even when validation passes; the list overload adds nothing for an
            // empty list, so the response stays untouched.
            AddErrorToResponse(Resources.XmlSchemaValidationFailedTitle, errors);
            return !errors.Any();
        }

        private void AddErrorToResponse(string message, string detail)
        {
            Logger.Debug(x => x.Message(detail));
            var result = new ErrorResponse(message);
            result.AddError(detail);
            AddErrorToResponse(result);
        }

        private void AddErrorToResponse(string message, System.Collections.Generic.List<string> details)
        {
            // An empty detail list adds no error and leaves ReturnValue unchanged.
            if (!details.Any())
                return;
            Logger.Debug(x => x.Message(message));
            var response = new ErrorResponse(message);
            foreach (var detail in details)
            {
                response.AddError(detail);
            }
            AddErrorToResponse(response);
        }

        /// <summary>
        /// Every error path ends here, so any recorded error also leaves ReturnValue as "False".
        /// </summary>
        private void AddErrorToResponse(ErrorResponse response)
        {
            m_SequoiaApiResponse.Errors.Add(response);
            m_SequoiaApiResponse.ReturnValue = false.ToString();
        }
    }
}
