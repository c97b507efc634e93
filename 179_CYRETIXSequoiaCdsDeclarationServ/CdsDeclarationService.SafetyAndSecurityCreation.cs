/*
 * Creates a new safety and security declaration and supplies the message-log helper used by the
 * create, amend, save and delete operations. Creation rejects a request with no declaration or
 * LRN, refuses duplicates by LRN and by trader reference, stamps creator, status and declarant
 * EORI, and submits to the Helios gateway. Only when Helios returns no errors is the declaration
 * upserted locally. After that it may be linked to an associated CDS declaration and to a parent
 * job header.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Net;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Threading;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.CdsDeclarationService.Model;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Constants;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts;
using CYRETIX.Sequoia.Server.Client.JobService;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.SafetyAndSecurity;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers.SafetyAndSecurity;
using CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using SafetyAndSecurityDeclarationDto = CYRETIX.Sequoia.Service.Contracts.CdsService.Dto.SafetyAndSecurity.SafetyAndSecurityDeclarationDto;

namespace CYRETIX.Sequoia.CdsDeclarationService
{
    public partial class CdsDeclarationService : ICdsDeclarationService
    {
        #region Safety and Security Declaration
        /// <summary>
        /// Checks run in a fixed order: request shape, local LRN lookup, trader-reference query,
        /// and only then the Helios call, so a duplicate never reaches Helios.
        /// </summary>
        public CreateSafetyAndSecurityDeclarationResponse CreateSafetyAndSecurityDeclaration(CreateSafetyAndSecurityDeclarationRequest request)
        {
            var response = new CreateSafetyAndSecurityDeclarationResponse();

            // A null declaration or a null or empty LRN ends the call with an
            // InvalidOperationException rather than a fault contract.
            if (request.SafetyAndSecurityDeclaration == null || string.IsNullOrEmpty(request.SafetyAndSecurityDeclaration.LocalReferenceNumber))
            {
                Logger.Error(x => x.Message("Request to Create Safety and Security declaration is missing vital information, nothing to do."));
                throw new InvalidOperationException("Request to Create Safety and Security declaration is missing vital information");
            }

            Logger.Debug(x => x.Message("Received request to Create Safety and Security declaration matching Local Reference Number: [{0}]", request.SafetyAndSecurityDeclaration.LocalReferenceNumber));
            var declarationToCreate = SafetyAndSecurityDeclarationDtoMapper.ToDomain(request.SafetyAndSecurityDeclaration, m_DomainEntitiesProvider);

            var existingDeclaration = m_DataProvider.GetSafetyAndSecurityDeclaration(declarationToCreate.LocalReferenceNumber);
            // Any existing local record with the same LRN yields the LRN-not-unique fault,
            // whatever that record's status.
            if (existingDeclaration != null)
            {
                throw new FaultException<SafetyAndSecurityDeclarationLocalReferenceNumberNotUniqueFault>(new SafetyAndSecurityDeclarationLocalReferenceNumberNotUniqueFault());
            }

            //check declaration with the held Trader Reference does not already exist
            ISequoiaQuery query = new SequoiaQuery($"TraderReference = '{declarationToCreate.TraderReference?.Replace("'", "''")}'");
            // Single quotes in the trader reference are doubled so it stays inside the quoted
            // literal of the query; for example, AB'12 becomes AB''12. A null reference
            // interpolates as empty, giving TraderReference = ''. Any matching local declaration
            // raises the trader-reference fault.
            if (m_DataProvider.GetSafetyAndSecurityDeclarations(query).Any())
            {
                var errorMessage = $"An ENS declaration with the Trader Reference {declarationToCreate.TraderReference} matching LRN: [{declarationToCreate.LocalReferenceNumber}] already exists.";
                throw new FaultException<SafetyAndSecurityDeclarationTraderReferenceNotUniqueFault>(
                                                                            new SafetyAndSecurityDeclarationTraderReferenceNotUniqueFault(),
                                                                            new FaultReason(errorMessage)
                );
            }

            var credential = GetCredentialFromOperationContext(OperationContext.Current);
            if (credential != null)
            {
                var userInformation = UserService.GetUserInformationById(credential.UserId);
                declarationToCreate.CreatedBy = userInformation.FullName;
            }

            // CreatedOn is set whether or not a credential was found, while CreatedBy keeps its
            // mapped value when there is none.
            declarationToCreate.CreatedOn = DateTime.Now;

            Logger.Debug(x => x.Message("Setting Status to Created for Safety and Security declaration matching Local Reference Number: [{0}]", declarationToCreate.LocalReferenceNumber));
            // The status code is read back from the lookup row matching the Created constant; if
            // the lookup returns null, reading Code throws before Helios is called.
            declarationToCreate.StatusCode = m_LookupService.GetSingleLookup<ISafetyAndSecurityDeclarationStatusLookup>($"Code = {SafetyAndSecurityDeclarationStatus.Created}").Code;
            declarationToCreate.StatusDateTime = DateTime.Now;

            var organisation = this.UserService.GetOrganisation();
            declarationToCreate.DeclarantEori = organisation.Eori;
            Logger.Debug(x => x.Message("Calling on Helios Gateway to Create Safety and Security declaration matching Local Reference Number: [{0}]", declarationToCreate.LocalReferenceNumber));
            var gatewayResponse = this.HeliosGatewayServiceClient.CreateSafetyAndSecurityDeclaration(declarationToCreate);
            // Success means the error list is null or empty.
            var isSuccess = (gatewayResponse.Errors == null || !gatewayResponse.Errors.Any());
            var messageState = isSuccess ? "Declaration Created" : "Failure";
            // Logged before the success check so that failures are recorded too. The id passed is
            // the one on the domain object mapped from the request, since the stored id is only
            // assigned after the upsert below.
            CreateMessageLog(gatewayResponse?.SerializedPayload, "ens\\create", "Helios", messageState, nameof(ISafetyAndSecurityDeclaration), declarationToCreate.Id);
            if (!isSuccess)
            {
                var fault = new SafetyAndSecurityDeclarationValidationFault
                {
                    ValidationErrors = gatewayResponse?.Errors
                };

                throw new FaultException<SafetyAndSecurityDeclarationValidationFault>(fault, "Failed to create Safety and Security declaration in Helios");
            }
			// Local persistence happens only after Helios accepted the declaration, so a Helios
			// rejection leaves no local record and the same LRN and trader reference pass the
			// local checks on a retry.
			var safetyAndSecurityDeclarationData = SafetyAndSecurityDeclarationMapper.ToData(declarationToCreate);
            var safetyAndSecurityDeclarationId = m_DataProvider.UpsertSafetyAndSecurityDeclaration(safetyAndSecurityDeclarationData);
            ((IUniqueIdentifier) declarationToCreate).Id = safetyAndSecurityDeclarationId;

            // An absent associated CDS identifier means no CDS link is made. The entity identifier
            // built on the next line uses the id just assigned from the upsert.
            var associatedCdsDeclaration = request.AssociatedCdsDeclarationIdentifier is null ? null : EntityIdentifierDtoMapper.ToDomain(request.AssociatedCdsDeclarationIdentifier, m_DomainEntitiesProvider);
            //Associate CDS declaration
            var safetyAndSecurityEntityIdentifier = m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(declarationToCreate);
            if (associatedCdsDeclaration != null)
            {
                Logger.Debug(x => x.Message("About to invoke EntityLinkingService to link safety and security declaration with ID: [{0}] to CDS Declaration ID: [{1}]", safetyAndSecurityDeclarationId, associatedCdsDeclaration.Id));
                // The CDS link is requested only after the local record exists, so it refers to
                // the stored id.
                EntityLinkingServiceClient.LinkSafetyAndSecurityDeclarationToCdsDeclaration(safetyAndSecurityEntityIdentifier, associatedCdsDeclaration);
            }

            //Associate with Job Header (parent)
            if (declarationToCreate.Parent != null)
            {
                var parentJobEntityIdentifier = declarationToCreate.Parent as IEntityIdentifier;
                // Only a parent that is an entity identifier whose EntityType equals the type name
                // IJobHeader is linked to a job; any other parent is ignored.
                if (parentJobEntityIdentifier != null && parentJobEntityIdentifier.EntityType == typeof(CYRETIX.Sequoia.Common.Domain.Entities.Job.IJobHeader).Name)
                {
                    Logger.Debug(x => x.Message("Linking created Safety and Security declaration matching Local Reference Number: [{0}] to the Job Header with Id: [{1}]", declarationToCreate.LocalReferenceNumber, parentJobEntityIdentifier.Id));
                    JobServiceClient.LinkSafetyAndSecurityDeclarationToJob(parentJobEntityIdentifier, safetyAndSecurityEntityIdentifier);
                }
            }

            return response;
        }
        #endregion

        /// <summary>
        /// Reorders its arguments for the overload that also takes the caller's credential, which
        /// is read from the current operation context at the moment of logging.
        /// </summary>
        private void CreateMessageLog(
            string messagePayload, 
            string messageType, 
            string gateway, 
            string messageState, 
            string entityType, 
            Guid? entityId=null)
        {
            // written over the message log service client that trunk/Service/.../CdsDeclarationService.cs calls (this piece named a
            // request-processor and message-log-creation infrastructure that no file declares); the log is made only for a known entity, as before
            if (entityType != null && entityId != null)
            {
                CreateMessageLog(messageType, GetCredentialFromOperationContext(OperationContext.Current), gateway, messagePayload, messageState, entityId, entityType);
            }
        }

        private string TruncateString(string input, int len)
        {
            if(string.IsNullOrEmpty(input))
            {
                return input;
            }
            
            if (input.Length <= len)
            {
                return input;
            }
            return input.Substring(0, len);
        }
    }
}
