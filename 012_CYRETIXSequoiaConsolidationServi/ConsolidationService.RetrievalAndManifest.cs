using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Sequoia.Common.AopPatterns;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Legacy.Contracts.OrchestrationEngine;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ConfigurationService;
using CYRETIX.Sequoia.Server.Client.CrmService;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Contracts.CommonDto.Mappers;
using CYRETIX.Sequoia.Service.Contracts.ConsolidationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.ConsolidationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.ConsolidationService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.ConsolidationService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using IOrchestrationService = CYRETIX.Sequoia.Legacy.Contracts.OrchestrationEngine.IOrchestrationServiceClient;

namespace CYRETIX.Sequoia.ConsolidationService
    {
    using Model;

    public partial class ConsolidationService :
        IConsolidationService
    {
        #region Fields and methods
        /// <summary>
        /// The logger is static and shared by every part of this partial class. In a static field
        /// initializer the current method is the type initializer, so DeclaringType resolves to
        /// ConsolidationService.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService( System.Reflection.MethodBase.GetCurrentMethod().DeclaringType );

        /// <summary>
        /// Helper method to publish a notification
        /// </summary>
        /// <param name="serializedPayload">The serialized notification payload</param>
        /// <param name="eventName">The name of the event being triggered.</param>
        private void PublishPublicationMessage( object serializedPayload, string eventName )
            {
            Logger.Debug( x => x.Message( "Publishing notification with event name: [{0}] containing payload: [{1}]", eventName, serializedPayload ) );
            // Every notification goes out with the same sender name and the 'multicast' recipient,
            // so only EventOperation and Content vary between events.
            PublicationMessage notification = new PublicationMessage
                                              {
                                                  Sender = "ConsolidationService",
                                                  EventOperation = eventName,
                                                  Recepient = "multicast",
                                                  Content = serializedPayload
                                              };
            // The publish is synchronous, so the calling operation does not return until the
            // publisher call completes or throws.
            PublisherService.PublishMessageSync( notification );
            }

        /// <summary>
        /// Helper method to call the orchestration service and ask it to run an OE op that given a consolidation ID.
        /// </summary>
        /// <param name="consolidationIdentifierToProcess">The consolidation to run the OE process against.</param>
        /// <param name="processToInvoke">The process to kick off for that criteria</param>
        /// <param name="userId"> </param>
        private void InvokeOrchestrationEngineServerProcess( IEntityIdentifier consolidationIdentifierToProcess, string processToInvoke, Guid userId )
            {
            // A client is obtained from the factory on each call rather than kept in a field.
            IOrchestrationService orchestrationServiceClient = m_ServiceClientFactory.GetServiceClient<IOrchestrationService>();
            Logger.Debug( x => x.Message( "Forwarding request to send {0} for consolidation ID {1}", processToInvoke, consolidationIdentifierToProcess.Id ) );
            // Besides the identifier and process URL, the call passes this service's client name
            // and the user id that the caller chose.
            orchestrationServiceClient.InvokeServerProcess( consolidationIdentifierToProcess, processToInvoke, m_ClientIdentityService.ClientName, userId );
            }

        /// <summary>
        /// Gets the role information based upon the consolidation type.
        /// </summary>
        /// <param name="consolidationTypeId">The consolidation type.</param>
        /// <param name="userInfo">The attributable user.</param>
        /// <returns>The role.</returns>
        private IUserRoleInformation GetRoleDataByConsolidationType( Guid consolidationTypeId, IUserInformation userInfo )
            {
            IUserRoleInformation roleInfo;
            Logger.Debug( x => x.Message( "About to retrieve role information for user: [{0}]",userInfo.UserName ) );

            // Only one fixed consolidation type id maps to the "EA" role type key; every other
            // type, including Guid.Empty, maps to "EO".
            string roleTypeKey = consolidationTypeId == Guid.Parse( "1045B021-1F65-4429-897A-9E4B00E0DD50" ) ? "EA" : "EO";


            // The first role with the matching key is used. A null RoleInformation list gives null
            // instead of throwing.
            roleInfo = userInfo.RoleInformation?.FirstOrDefault( x => x.RoleTypeKey == roleTypeKey );

            if( roleInfo != null )
                {
                return roleInfo;
                }

            // A missing role is logged as a warning and returned as null. Callers such as
            // GenerateCdsFinalisationErrorReport read it with null-conditional access.
            Logger.Warn( x => x.Message( "Unable to retrieve role" ) );
            return null;
            }

        private ConsolidationDto ConvertToDto(IConsolidationData x )
            {
            // Uses the same three-dependency mapping that GetConsolidation and
            // GetConsolidationBySequoiaQuery perform inline.
            return x.ToDto( m_LookupService, CrmServiceClient, m_DomainEntitiesProvider );
            }
        #endregion

        #region Implementations of IConsolidationService
        /// <summary>
        /// In WCF, TransactionScopeRequired = true runs the operation inside a transaction scope.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        [PerformanceTrace]
        [UserAndOperationTimedLogging]
        public GetConsolidationResponse GetConsolidation( GetConsolidationRequest request )
            {
            IEntityIdentifier entityIdentifier = request.EntityIdentifier.ToDomain( m_DomainEntitiesProvider );
            Logger.Debug( x => x.Message( "Received a request to Getconsolidation with ConsolidationID: [{0}]. Calling Data Provider", entityIdentifier.Id ) );
            // The lookup is by id; a null result means no consolidation exists with that id.
            IConsolidationData getConsolidationResult = m_DataProvider.GetConsolidation( entityIdentifier.Id );
            GetConsolidationResponse getConsolidationResponse = new GetConsolidationResponse();

            if( getConsolidationResult == null )
                {
                // Not found returns a response whose Consolidation is left unset, not a fault.
                return getConsolidationResponse;
                }

            ConsolidationDto consolidationDto = getConsolidationResult.ToDto( m_LookupService, CrmServiceClient, m_DomainEntitiesProvider );
            Logger.Debug( x => x.Message( "Returning response containing {0}", consolidationDto == null ? "NULL" : "populated ConsolidationDto" ) );
            return new GetConsolidationResponse {Consolidation = consolidationDto};
            }
        [OperationBehavior(TransactionScopeRequired = true)]
        [PerformanceTrace]
        [UserAndOperationTimedLogging]
        public GetConsolidationResponse GetConsolidationBySequoiaQuery( GetConsolidationByQueryRequest request )
            {
            Logger.Debug( x => x.Message( "Request to get Consolidations using where clause [{0}] received", request.Query.QueryValue ) );

            // A query can match several consolidations, but the response carries only one.
            IList<IConsolidationData> getConsolidationsResult = m_DataProvider.GetConsolidations( request.Query.ToDomain() );

            GetConsolidationResponse getConsolidationResponse = new GetConsolidationResponse();

            // No match is logged as a warning and returns an empty response rather than a fault.
            if( !getConsolidationsResult.Any() )
                {
                Logger.Warn( x => x.Message( "Request to get Consolidations using where clause [{0}] returned no results", request.Query.QueryValue ) );
                return getConsolidationResponse;
                }

            //Get the most recent consolidation.
            ConsolidationDto consolidationDto = getConsolidationsResult.OrderByDescending( x => x.CreatedOn ).First().ToDto( m_LookupService, CrmServiceClient, m_DomainEntitiesProvider );
            Logger.Debug( x => x.Message( "Returning response containing {0}", consolidationDto == null ? "NULL" : "populated ConsolidationDto" ) );

            return new GetConsolidationResponse {Consolidation = consolidationDto};

            }

        /// <summary>
        /// Gets the consolidation configuration for the specified site identifier
        /// </summary>
        /// <param name="request">The request containing the site identifier. </param>
        /// <returns>The consolidation configuration response.</returns>
        [OperationBehavior(TransactionScopeRequired = true)]
        [PerformanceTrace]
        [UserAndOperationTimedLogging]
        public GetConfigurationResponse GetConfiguration( GetConfigurationRequest request )
            {
            IEntityIdentifier siteIdentifier = request.SiteIdentifier.ToDomain( m_DomainEntitiesProvider );
            Logger.Debug( x => x.Message( "Abount to query Consoldation Configuration Service to get Consolidation Configuration for Site ID: [{0}]", siteIdentifier.Id ) );
            // The configuration comes from the consolidation configuration service client rather
            // than m_DataProvider, keyed by the domain site identifier.
            IConsolidationConfiguration consolidationConfiguration = ConsolidationConfigurationServiceClient.GetConfiguration( siteIdentifier );
            // A null configuration gives a null DTO instead of calling ToDto on null.
            return new GetConfigurationResponse {ConsolidationConfiguration = consolidationConfiguration != null ? consolidationConfiguration.ToDto() : null};
            }

        [OperationBehavior(TransactionScopeRequired = true)]
        [PerformanceTrace]
        [UserAndOperationTimedLogging]
        public PrintManifestResponse PrintManifest( PrintManifestRequest request )
            {
            Logger.Debug( x => x.Message( "Processing request to print Consolidation Manifest" ) );

            PrintManifestResponse response = new PrintManifestResponse();
            // PrintManifest and GenerateManifest differ only in the boolean passed to
            // GeneratePrintManifest: false here, true there.
            GeneratePrintManifest( request.ConsolidationIdentifier, false );
            return response;

            }

        [OperationBehavior(TransactionScopeRequired = true)]
        [PerformanceTrace]
        [UserAndOperationTimedLogging]
        public GenerateManifestResponse GenerateManifest( GenerateManifestRequest request )
            {
            Logger.Debug( x => x.Message( "Processing request to generate Consolidation Manifest" ) );

            GenerateManifestResponse response = new GenerateManifestResponse();
          
            // The response is created before the work and carries no data. Any failure in
            // GeneratePrintManifest surfaces as a fault rather than in the response.
            GeneratePrintManifest( request.ConsolidationIdentifier, true );

            return response;
            }

        #endregion

        }
    }
