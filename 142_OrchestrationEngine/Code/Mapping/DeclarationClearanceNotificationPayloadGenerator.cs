/*
 * Builds a clearance notification payload from a GB declaration by copying its reference fields,
 * adding entry details from the SAD acceptance response when one is present, and then enriching it
 * with job data. For the job data it asks the entity linking service for the job header linked to
 * the declaration and, if one is found, asks the job service for that job's external references.
 * Both service clients are obtained from the injected factory on each call. Service failures are
 * logged and rethrown, so the caller gets the original exception instead of a partly filled
 * payload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.JobService;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Code.Mapping
{
    public class DeclarationClearanceNotificationPayloadGenerator
    {
        #region Constructors

        /// <summary>
        /// A null argument is only noticed later, when GetClearanceNotificationEventPayload first
        /// uses the provider or a service client.
        /// </summary>
        public DeclarationClearanceNotificationPayloadGenerator(IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        #endregion

        #region Methods

        public DeclarationClearanceNotificationPayload GetClearanceNotificationEventPayload(IGbDeclaration declaration)
        {

                Logger.Debug(x => x.Message("Populating DeclarationClearanceNotificationPayload for DeclarationID: [{0}]", declaration.Id));
                
                var payload = new DeclarationClearanceNotificationPayload();

                payload.DeclarationType = declaration.DeclarationType.Code;
                // Null or empty values leave the payload field unset. Other values are trimmed, so
                // " 123 " becomes "123" and a whitespace-only " " becomes "".
                if (!string.IsNullOrEmpty(declaration.DeclarationUcr)) payload.DeclarationUcr = declaration.DeclarationUcr.Trim();
                if (!string.IsNullOrEmpty(declaration.DeclarationUcrPartNumber)) payload.DeclarationUcrPart = declaration.DeclarationUcrPartNumber.Trim();
                if (!string.IsNullOrEmpty(declaration.MasterUcr)) payload.MasterUcr = declaration.MasterUcr.Trim();
                // These two values are copied untrimmed. The clearance time is the declaration's
                // status time, not a time from the response.
                payload.TraderReference = declaration.TraderReference;
                payload.ClearanceDateTime = declaration.DeclarationStatusDateTime;

                // Both levels are checked. Without an acceptance response, the entry version, EPU,
                // entry number, entry time and ICS code all stay at their defaults.
                if (declaration.SadResponse != null && declaration.SadResponse.SadAcceptanceResponse != null)
                {
                    Logger.Debug(x => x.Message("Mapping SadAcceptanceResponse data to DeclarationClearanceNotificationPayload for DeclarationID: [{0}]", declaration.Id));

                    var sadAcceptanceResponse = declaration.SadResponse.SadAcceptanceResponse;

                    // These are trimmed without an emptiness check, so a null EntryVersionNumber
                    // or EntryEpuNumber makes Trim throw here.
                    payload.EntryVersion = sadAcceptanceResponse.EntryVersionNumber.Trim();
                    payload.EpuNumber = sadAcceptanceResponse.EntryEpuNumber.Trim();
                    payload.EntryNumber = sadAcceptanceResponse.EntryNumber;

                    // EntryDateTime is only assigned when the response carries a time, so
                    // otherwise it keeps its default.
                    if (sadAcceptanceResponse.EntryTime.HasValue)
                        payload.EntryDateTime = sadAcceptanceResponse.EntryTime.Value;
                    
                    payload.IcsCode = sadAcceptanceResponse.IcsCode;
                }

                //Retrieve Job Header associated with Declaration
                var declarationId = m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(declaration);
            
                // The lookup uses the identifier built by the domain entities provider, not
                // declaration.Id directly.
                var jobHeader = GetJobHeaderLinkedToDeclaration(declarationId);
                
                // A null result means no job is linked, and JobReference and ExternalReferences
                // are then left unset.
                if(jobHeader != null)
                {
                    Logger.Debug(
                        x =>
                        x.Message("JobHeader with ID: [{0}] was found associated to declaration with ID: [{1}]", jobHeader.Id, declaration.Id));
                                        
                    payload.JobReference = jobHeader.JobReference;
                    payload.ExternalReferences = GetJobExternalReferences(jobHeader);
                }

                return payload;
        }

     
        /// <summary>
        /// Returns null rather than an empty list when the service returns null or no items. Each
        /// item maps Code to Code and ReferenceNumber to Description.
        /// </summary>
        private List<DeclarationClearanceNotificationPayload.ExternalJobReference> GetJobExternalReferences(IJobHeader jobHeader)
        {
            
                try
                {
                    var jobClient = m_ServiceClientFactory.GetServiceClient<IJobServiceClient>();
                    Logger.Debug(x => x.Message("About to invoke Job Service to GetExternalReferences for JobHeaderID: [{0}]" ,jobHeader.Id));
                    var externalReferences = jobClient.GetExternalReferences(jobHeader.Id);

                    if (externalReferences == null || !externalReferences.Any())
                    {
                        Logger.Debug(x => x.Message("No external reference found associated with JobHeaderID: [{0}]",jobHeader.Id));
                        return null;
                    }

                    Logger.Debug(x=>x.Message("Mapping external reference associated with JobHeaderID: [{0}]", jobHeader.Id));

                    // ToList forces enumeration inside the try, so an error raised while reading
                    // the service result is also logged before it is rethrown.
                    return externalReferences.Select(x =>new DeclarationClearanceNotificationPayload.ExternalJobReference()
                                                                        {
                                                                            Code = x.Code,
                                                                            Description = x.ReferenceNumber
                                                                        }).ToList();

                    
                }
            catch (Exception ex)
            {
                Logger.Error(x=>x.Message("An unexpected error occurred when attempting to Fetch Job External References").Exception(ex));
                // A bare throw keeps the original stack trace for the caller.
                throw;
            }

        }

        /// <summary>
        /// May return null when nothing is linked. Any exception is logged with the declaration id
        /// and then rethrown.
        /// </summary>
        private IJobHeader GetJobHeaderLinkedToDeclaration(IEntityIdentifier declarationIdentifier)
        {
            
                try
                {
                    Logger.Debug(x=>x.Message("About to invoke Entity Linking Service to GetJobLinkedToDeclaration for DeclarationID: [{0}]", declarationIdentifier.Id));
                    var entityLinkingClient = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>();
                    return entityLinkingClient.GetJobLinkedToDeclaration(declarationIdentifier);
                }
                catch (Exception ex)
                {
                    Logger.Error(x => x.Message("An unexpected error occurred when attempting to Get Job Header linked with Declaration with ID: [{0}]", declarationIdentifier.Id).Exception(ex));
                    throw;
                }
        } 

        #endregion

        #region Fields
        
        
        private  readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        
        /// <summary>
        /// Created once per type. Inside the static initializer, GetCurrentMethod returns the type
        /// initializer, whose DeclaringType is this class.
        /// </summary>
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
        
        #endregion
    }
}
