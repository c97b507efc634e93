/*
 * Holds the class's shared logger, report generation through a message queue, lookup-cache
 * invalidation publishing, find-result mapping, local declaration listing and local status
 * updates. GenerateDeclarationReport resolves the acting user and picks a reporting role. It then
 * fills report reference data and passes it to SerialiseAndSendReferenceData, which
 * binary-serialises it and posts it to the configured queue. UpdateLocalIcsDeclaration changes
 * only the locally stored record and makes no Helios call.
 */
using System;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.PrintService;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Msmq;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.PrintClientService.Mappers;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Service.Contracts.CommonDto;
using CYRETIX.Sequoia.Service.Contracts.CommonDto.Mappers;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;

namespace CYRETIX.Sequoia.IcsDeclarationService
{
    /// <summary>
    /// Ics Service.
    /// </summary>
    public partial class IcsDeclarationService : IIcsDeclarationService
    {
        #region Member Variables

        /// <summary>
        /// One static logger, keyed to the declaring type, serves every part of this partial class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region External service calls

        /// <summary>
        /// Generates the declaration report by sending the report reference data
        /// to the report engine queue.
        /// </summary>
        /// <param name="requestLocalReferenceNumber">The request local reference number.</param>
        /// <param name="requestSuppressPrint">if set to <c>true</c> [request suppress print].</param>
        /// <param name="declarationData">The declaration data.</param>
        private void GenerateDeclarationReport(string requestLocalReferenceNumber, bool requestSuppressPrint, IIcsDeclarationData declarationData)
        {
            // The user comes from the current credential. With no credential, it falls back to the
            // declaration's last modifier. If the user cannot be found, an error is logged and no
            // report is sent.
            var credential = GetCredentialFromOperationContext(OperationContext.Current);
            var userId = credential == null ? declarationData.ModifiedByUserId : credential.UserId;

            Logger.Debug(x => x.Message("Calling UserService.GetUserInformationById [{0}]", userId));

            var userInfo = UserService.GetUserInformationById(userId);

            if (userInfo == null)
            {
                Logger.Error(x => x.Message("Unable to retrieve user ID: [{0}]", userId));
                return;
            }

            Logger.Debug(x => x.Message("About to retrieve role information for user: [{0}]", userInfo.UserName));

            // The role may be null, in which case UserRole and PrintClientName stay null.
            var userRoleInfo = GetUserReportRole(userInfo);

            var reportReferenceData = m_DomainEntitiesProvider.CreateSequoiaEntity<IReportReferenceData>();

            reportReferenceData.Author = userInfo.FullName;
            reportReferenceData.UserRole = userRoleInfo != null ? userRoleInfo.RoleName : null;
            reportReferenceData.PrintClientName = userRoleInfo != null ? userRoleInfo.PrintClientName : null;
            reportReferenceData.ReferenceNumber = requestLocalReferenceNumber;
            reportReferenceData.ReportName = "ICS2SafetyAndSecurityDeclarationReport";
            reportReferenceData.SuppressPrint = requestSuppressPrint;
            reportReferenceData.EntityId = declarationData.IcsDeclarationId;

            // Send failures are logged inside this call and not rethrown, so the caller cannot
            // tell whether the report was queued.
            SerialiseAndSendReferenceData(reportReferenceData);
        }

        /// <summary>
        /// Gets the user's 'reporting' role.
        /// </summary>
        /// <param name="userInfo">The user info.</param>
        /// <returns></returns>
        private IUserRoleInformation GetUserReportRole(IUserInformation userInfo)
        {
            // A null role list gives a null role.
            var roleCount = userInfo.RoleInformation;

            if (roleCount == null)
            {
                return null;
            }

            // At present we are supporting only one user
            // report role, so get the first one to exist.
            var userRoleInfo = roleCount.FirstOrDefault(x => x.RoleTypeKey.Equals("EA", StringComparison.InvariantCultureIgnoreCase) ||
                                                             x.RoleTypeKey.Equals("EO", StringComparison.InvariantCulture));

            // "EA" is matched ignoring case but "EO" is matched case-sensitively, so "ea"
            // qualifies and "eo" does not. The first match in list order wins.
            return userRoleInfo;
        }

        /// <summary>
        /// Serialisation runs outside the try, so its exceptions reach the caller. Queue problems,
        /// including the exception thrown for an empty queue name, are only logged.
        /// </summary>
        private static void SerialiseAndSendReferenceData(IReportReferenceData referenceData)
        {
            // Serialise the reference data 
            var objectBinary = referenceData.ToDto().BinarySerializeObject();

            try
            {
                var reporterQueueName = Properties.Settings.Default.ReportEngineQueueName;

                if (string.IsNullOrEmpty(reporterQueueName))
                {
                    throw new InvalidOperationException("No queue name defined");
                }

                Logger.Debug("About to create posting queue");

                var postingQueue = MessageQueueWrapper<byte[]>.CreatePostingQueue(reporterQueueName);

                Logger.Debug("About to send serialised rerefernce data in message queue");

                postingQueue.Send(objectBinary);
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, not the exception object or its stack.
                Logger.Error(x => x.Message("An unexpected error occurred {0}", ex.Message));
            }
        }

        /// <summary>
        /// Invalidates the lookup cache.
        /// </summary>
        /// <param name="typeToInvalidate">The entity type to invalidate.</param>
        private void InvalidateLookupCache(Type typeToInvalidate)
        {
            // Wraps the type in InvalidateCacheArgs, serialises it to XML, and publishes it
            // synchronously on "multicast" under the "InvalidateLookupCache" action.
            var arg = new InvalidateCacheArgs(typeToInvalidate);

            var body = m_XmlSerialization.SerializeObjectToXml(arg);

            PublisherService.PublishMessageSync("IcsDeclarationService", "multicast", body, "InvalidateLookupCache");
        }

        #endregion

        #region Helper Methods

        private IEntityIdentifier MapEntityIdentifier(EntityIdentifierDto id)
        {
            return EntityIdentifierDtoMapper.ToDomain(id, m_DomainEntitiesProvider);
        }

        /// <summary>
        /// Produces the same projection that GetIcsFindPage builds inline.
        /// </summary>
        private IcsFindResultDto MapToFindResultDto(FindIcsPageResult pagedResult)
        {
            return new IcsFindResultDto
            {
                MovementReferenceNumber = pagedResult.MovementReferenceNumber,
                LocalReferenceNumber = pagedResult.LocalReferenceNumber,
                ReferenceUcr = pagedResult.ReferenceUcr,
                Status = GetStatusFromLookup(pagedResult.StatusCode),
                StatusDate = pagedResult.StatusDateTimeUtc,
                CreatedBy = pagedResult.CreatedBy,
                CreatedOn = pagedResult.CreatedOnUtc,
                ModifiedBy = pagedResult.ModifiedBy,
                ModifiedOn = pagedResult.ModifiedOnUtc
            };
        }

        #endregion

        /// <summary>
        /// Get Declaration
        /// </summary>
        /// <param name="request">The Request.</param>
        /// <returns>The Response.</returns>
        public GetIcsDeclarationsResponse GetIcsDeclarations(GetIcsDeclarationsRequest request)
        {
            Logger.Debug(x => x.Message("Received request to Get Import Control System Declarations "));

            // Build Query Object
            var query = request.Query.ToDomain();

            // Count is read straight away, so the data provider must return a non-null collection.
            var declarations = m_DataProvider.GetIcsDeclarations(query);

            Logger.Debug(x => x.Message(string.Format("Returning [{0}] results", declarations.Count)));

            // Only summary fields are projected into each result.
            return new GetIcsDeclarationsResponse()
            {
                IcsDeclarations = declarations.Select(x => new IcsDeclarationInformationDto()
                {
                    IcsDeclarationId = x.IcsDeclarationId,
                    LocalReferenceNumber = x.LocalReferenceNumber,
                    MovementReferenceNumber = x.MovementReferenceNumber,
                    StatusCode = x.StatusCode,
                    StatusDateTime = x.StatusDateTime,
                    ModifiedByUserId = x.ModifiedByUserId,
                })
                .ToList(),
            };
        }

        /// <summary>
        /// Update the Import Control System (ICS) Declaration. 
        /// We currently store the modifying user, Movement Reference Number, Status Date and Status Code
        /// </summary>
        /// <param name="request">The Request.</param>
        /// <returns>The Response.</returns>
        /// <remarks>At present the status detail is not stored or save since we have not use case to do it at present</remarks>
        public UpdateLocalIcsDeclarationResponse UpdateLocalIcsDeclaration(UpdateLocalIcsDeclarationRequest request)
        {
            // Both the LRN and a status code are required; if either is missing,
            // InvalidOperationException is thrown before any data access.
            if (string.IsNullOrEmpty(request.LocalReferenceNumber))
            {
                Logger.Error(x => x.Message("Received request to update Import Control System declaration is missing a vital information, unable to update."));
                throw new InvalidOperationException("Request to update  Import Control System declaration is missing a vital information, unable to update");
            }

            if (!request.StatusCode.HasValue)
            {
                Logger.Error(x => x.Message("Message status code not set. Unable to update ICS declaration matching LRN : [{0}]", request.LocalReferenceNumber));
                throw new InvalidOperationException(string.Format("Message status code not set. Unable to update ICS declaration matching LRN: [{0}]. Please contact the CYRETIX service desk", request.LocalReferenceNumber));
            }

            var response = new UpdateLocalIcsDeclarationResponse();

            Logger.Debug(x => x.Message("Calling data provider to get  Import Control System declaration stored Local Reference Number: [{0}]", request.LocalReferenceNumber));

            // If no stored record matches, a warning is logged and an empty response is returned,
            // so nothing is inserted.
            var declarationData = m_DataProvider.GetIcsDeclaration(request.LocalReferenceNumber);
            if (declarationData == null)
            {
                Logger.Warn(x => x.Message("No record found for  Import Control System declaration with Local Reference Number: [{0}] nothing to update", request.LocalReferenceNumber));
                return response;
            }

            // The modifying user is replaced only when the operation context yields a credential.
            var currentUserCredential = GetCredentialFromOperationContext(OperationContext.Current);

            if (currentUserCredential != null)
            {
                declarationData.ModifiedByUserId = currentUserCredential.UserId;
            }

            // The MRN is overwritten only when it is non-empty, StatusDateTime is kept when the
            // request omits it, and StatusCode is always set. Example: MRN "", StatusDateTime null
            // and StatusCode 3 change only the status code and possibly the modifier.
            if (!string.IsNullOrEmpty(request.MovementReferenceNumber))
            {
                declarationData.MovementReferenceNumber = request.MovementReferenceNumber;
            }

            declarationData.StatusDateTime = request.StatusDateTime ?? declarationData.StatusDateTime;
            declarationData.StatusCode = request.StatusCode.Value;

            // The upsert result is ignored and the returned response is always empty.
            m_DataProvider.UpsertIcsDeclaration(declarationData);

            return response;
        }
    }
}
