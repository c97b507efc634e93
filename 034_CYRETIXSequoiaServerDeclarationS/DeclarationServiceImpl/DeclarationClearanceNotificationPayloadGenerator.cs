/*
 * Builds the notification payload sent when a declaration is cleared. The payload takes the
 * declaration's type and references, the details of its SAD acceptance response and, when the
 * entity linking service finds a linked job, that job's reference and external references.
 * GetClearanceNotificationEventPayload does the mapping and calls two private helpers, one for the
 * linked job header and one for the job's external references. Each helper logs any exception from
 * its remote client and rethrows it, so a failure in either service stops payload creation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.JobService;

namespace CYRETIX.Sequoia.DeclarationService.DeclarationServiceImpl
{
    public class DeclarationClearanceNotificationPayloadGenerator
    {
        [NonSerialized] 
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IEntityLinkingServiceClient m_EntityLinkingServiceClient;
        private readonly IJobServiceClient m_JobServiceClient;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        public DeclarationClearanceNotificationPayloadGenerator(IEntityLinkingServiceClient entityLinkingServiceClient, IJobServiceClient jobServiceClient,
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_EntityLinkingServiceClient = entityLinkingServiceClient;
            m_JobServiceClient = jobServiceClient;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        /// <summary>
        /// The declaration object supplies the copied fields, while declarationIdentifier is used
        /// only to look up the linked job.
        /// </summary>
        public DeclarationClearanceNotificationPayload GetClearanceNotificationEventPayload(IGbDeclaration declaration, IEntityIdentifier declarationIdentifier)
        {
            Logger.Debug(x => x.Message("Populating DeclarationClearanceNotificationPayload for DeclarationID: [{0}]", declaration.Id));

            var declarationClearancePayload = new DeclarationClearanceNotificationPayload();

            declarationClearancePayload.DeclarationType = declaration.DeclarationType.Code;

            // A null, empty or whitespace-only UCR leaves the payload field unset instead of
            // empty; for example "  " is skipped, while " AB1 " is stored as "AB1". The two checks
            // below follow the same rule.
            if (declaration.DeclarationUcr != null && !string.IsNullOrEmpty(declaration.DeclarationUcr.Trim()))
            {
                declarationClearancePayload.DeclarationUcr = declaration.DeclarationUcr.Trim();
            }

            if (declaration.DeclarationUcrPartNumber != null && !string.IsNullOrEmpty(declaration.DeclarationUcrPartNumber.Trim()))
            {
                declarationClearancePayload.DeclarationUcrPart = declaration.DeclarationUcrPartNumber.Trim();
            }

            if (declaration.MasterUcr != null && !string.IsNullOrEmpty(declaration.MasterUcr.Trim()))
            {
                declarationClearancePayload.MasterUcr = declaration.MasterUcr.Trim();
            }

            declarationClearancePayload.TraderReference = declaration.TraderReference;
            // The clearance time is the local server time when the payload is built, not a value
            // taken from the declaration.
            declarationClearancePayload.ClearanceDateTime = DateTime.Now;
            // Without an acceptance response, the entry version, EPU, entry number, entry time and
            // ICS code all stay at the payload's defaults.
            if (declaration.SadResponse != null && declaration.SadResponse.SadAcceptanceResponse != null)
            {
                Logger.Debug(x => x.Message("Mapping SadAcceptanceResponse data to DeclarationClearanceNotificationPayload for DeclarationID: [{0}]",declaration.Id));

                var sadAcceptanceResponse = declaration.SadResponse.SadAcceptanceResponse;
                declarationClearancePayload.EntryVersion = sadAcceptanceResponse.EntryVersionNumber.Trim();
                declarationClearancePayload.EpuNumber = sadAcceptanceResponse.EntryEpuNumber.Trim();
                declarationClearancePayload.EntryNumber = sadAcceptanceResponse.EntryNumber;
                // EntryTime is nullable, so EntryDateTime is set only when a time was received.
                if (sadAcceptanceResponse.EntryTime != null)
                {
                    declarationClearancePayload.EntryDateTime = sadAcceptanceResponse.EntryTime.Value;
                }
                declarationClearancePayload.IcsCode = sadAcceptanceResponse.IcsCode;
            }

            // The job lookup runs after all declaration fields are mapped, and any exception from
            // it propagates out of this method.
            var jobHeader = GetJobHeaderLinkedToDeclaration(declarationIdentifier);
            // When no job is linked, JobReference and ExternalReferences are left unset.
            if (jobHeader != null)
            {
                Logger.Debug(x => x.Message("JobHeader with ID: [{0}] was found associated to declaration with ID: [{1}]",jobHeader.Id,declaration.Id));
                declarationClearancePayload.JobReference = jobHeader.JobReference;
                declarationClearancePayload.ExternalReferences = GetJobExternalReferences(jobHeader);
            }

            return declarationClearancePayload;
        }
        
        /// <summary>
        /// Returns null rather than an empty list when the job has no external references, so a
        /// payload can have a job reference with null ExternalReferences.
        /// </summary>
        List<DeclarationClearanceNotificationPayload.ExternalJobReference> GetJobExternalReferences(IJobHeader jobHeader)
        {
            try
            {
                Logger.Debug(x=>x.Message("About to invoke Job Service to GetExternalReferences for JobHeaderID: [{0}]",jobHeader.Id));
                var externalReferences =  m_JobServiceClient.GetExternalReferences(jobHeader.Id);
                if (externalReferences == null || !externalReferences.Any())
                {
                    Logger.Debug(x=>x.Message("No external reference found associated with JobHeaderID: [{0}]",jobHeader.Id));
                    return null;
                }

                Logger.Debug(x=>x.Message("Mapping external reference associated with JobHeaderID: [{0}]",jobHeader.Id));
                // Each service reference maps its Code to Code and its ReferenceNumber to
                // Description.
                return externalReferences.Select(x => new DeclarationClearanceNotificationPayload.ExternalJobReference
                                                          {
                                                              Code = x.Code,
                                                              Description = x.ReferenceNumber
                                                          }).ToList();
            }
            catch (Exception ex)
            {
                Logger.Error(x=>x.Message("An unexpected error occurred when attempting to Fetch Job External References").Exception(ex));
                // A bare throw keeps the original stack trace after the error is logged.
                throw;
            }
            
        }

        /// <summary>
        /// Returns whatever the entity linking client returns, which the caller treats as "no
        /// linked job" when it is null.
        /// </summary>
        IJobHeader GetJobHeaderLinkedToDeclaration(IEntityIdentifier declarationIdentifier)
        {
            try
            {
                Logger.Debug(x=>x.Message("About to invoke Entity Linking Service to GetJobLinkedToDeclaration for DeclarationID: [{0}]",declarationIdentifier.Id));
                return m_EntityLinkingServiceClient.GetJobLinkedToDeclaration(declarationIdentifier);
            }
            catch (Exception ex)
            {
                Logger.Error(x=>x.Message("An unexpected error occurred when attempting to Get Job Header linked with Declaration with ID: [{0}]",declarationIdentifier.Id).Exception(ex));
                throw;
            }
            
        }
    }
}
