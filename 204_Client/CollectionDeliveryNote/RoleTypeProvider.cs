using System;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.AgentInventory;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ConsolidationService;
using CYRETIX.Sequoia.Server.Client.JobService;
using CYRETIX.Sequoia.Server.Client.Shipment;

namespace CYRETIX.Sequoia.Client.Transportation.CollectionDeliveryNote
{
    /// <summary>
    /// This class provides the functionality to get RoleType
    /// </summary>
    public class RoleTypeProvider
    {
        #region Constants and Data structures

        /// <summary>
        /// The m_ Service client factory
        /// </summary>
        private readonly IServiceClientFactory m_ServiceClientFactory;

        /// <summary>
        /// Shipment Service Client
        /// </summary>
        private IShipmentServiceClient m_ShipmentServiceClient;

        /// <summary>
        /// Consolidation Service Client
        /// </summary>
        private IConsolidationServiceClient m_ConsolidationServiceClient;

        /// <summary>
        /// Job Service Client
        /// </summary>
        private IJobServiceClient m_JobServiceClient;

        /// <summary>
        /// Property ShipmentServiceClient
        /// </summary>
        private IShipmentServiceClient ShipmentServiceClient
        {
            get
            {
                return m_ShipmentServiceClient ?? (m_ShipmentServiceClient = m_ServiceClientFactory.GetServiceClient<IShipmentServiceClient>());
            }
        }

        /// <summary>
        /// Property ConsolidationServiceClient
        /// </summary>
        private IConsolidationServiceClient ConsolidationServiceClient
        {
            get
            {
                return m_ConsolidationServiceClient ?? (m_ConsolidationServiceClient = m_ServiceClientFactory.GetServiceClient<IConsolidationServiceClient>());
            }
        }

        /// <summary>
        /// Property JobServiceClient
        /// </summary>
        private IJobServiceClient JobServiceClient
        {
            get
            {
                return m_JobServiceClient ?? (m_JobServiceClient = m_ServiceClientFactory.GetServiceClient<IJobServiceClient>());
            }
        }

        /// <summary>
        /// Domain entities provider
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// This is the logger for this class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        #endregion

        #region Constructor
        /// <summary>
        /// This is the default constructor.
        /// </summary>
        /// <param name="domainEntitiesProvider"></param>
        /// <param name="serviceClientFactory">The m_ Service client factory.</param>
        public RoleTypeProvider(IDomainEntitiesProvider domainEntitiesProvider, IServiceClientFactory serviceClientFactory)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_ServiceClientFactory = serviceClientFactory;
        }
        #endregion

        /// <summary>
        /// Gets the type of the role.
        /// </summary>
        /// <param name="entityIdentifier">The entity identifier.</param>
        /// <returns>Role type</returns>
        public string GetRoleType(IEntityIdentifier entityIdentifier)
        {
            if (entityIdentifier == null)
            {
                return string.Empty;
            }

            if (entityIdentifier.EntityType == typeof(IQuanebexInventory).Name)
            {
                return "ER";
            }

            if (entityIdentifier.EntityType == typeof(IAgentInventory).Name)
            {
                return "IA";
            }

            if (entityIdentifier.EntityType == typeof(IShipment).Name)
            {
                return GetShipmentRoleType(entityIdentifier);
            }

            if (entityIdentifier.EntityType == typeof(IConsolidation).Name)
            {
                return GetConsolidationRoleType(entityIdentifier);
            }

            if (entityIdentifier.EntityType == typeof(IJobHeader).Name)
            {
                return GetJobRoleType(entityIdentifier);
            }

            return string.Empty;
            
        }

        /// <summary>
        /// Gets the type of the shipment role.
        /// </summary>
        /// <param name="entityIdentifier">The entity identifier.</param>
        /// <returns>Role type</returns>
        private string GetShipmentRoleType(IEntityIdentifier entityIdentifier)
        {
            //get shipment
            var shipment = ShipmentServiceClient.GetShipment(entityIdentifier.Id);

            //get sequoia role type key
            return GetSequoiaRoleTypeKey(shipment.ShipmentType.Description);            
        }

        /// <summary>
        /// Gets the type of the consolidation role.
        /// </summary>
        /// <param name="entityIdentifier">The entity identifier.</param>
        /// <returns>Role type</returns>
        private string GetConsolidationRoleType(IEntityIdentifier entityIdentifier)
        {
            //get consolidation
            var consolidation = ConsolidationServiceClient.GetConsolidation(entityIdentifier);

            //get sequoia role type key
            return GetSequoiaRoleTypeKey(consolidation.ConsolidationType.Description);                        
        }


        /// <summary>
        /// Gets the type of the job role.
        /// </summary>
        /// <param name="entityIdentifier">The entity identifier.</param>
        /// <returns>Role type</returns>
        private string GetJobRoleType(IEntityIdentifier entityIdentifier)
        {
            //get job
            var jobHeader = JobServiceClient.GetJob(entityIdentifier.Id, m_DomainEntitiesProvider);

            //based on job type
            if(jobHeader.JobTypeId == Guid.Parse("D2B00043-D838-4D5C-8E39-9E0700BCAE40"))
            {
                return "EA";
            }
            if(jobHeader.JobTypeId == Guid.Parse("A851D7FB-E561-49A0-BAF8-9E0700BC5C19"))
            {
                return "IA";
            }
            if(jobHeader.JobTypeId == Guid.Parse("6D8611C7-AB74-4781-B78B-9E0700BD4E15"))
            {
                return "EO";
            }
            if(jobHeader.JobTypeId == Guid.Parse("EA5E49E6-3270-42AD-8C69-9E0700BD40FD"))
            {
                return "IO";
            }
            if(jobHeader.JobTypeId == Guid.Parse("6E8E5E62-5646-497A-BE01-A0CC99628EC4"))
            {
                return "IO";
            }
            if(jobHeader.JobTypeId == Guid.Parse("F99CE6B5-70BB-45A3-B909-04B782CA7331"))
            {
                return "EO";
            }

            return string.Empty;
        }

        /// <summary>
        /// Provides a Sequoia recognised role type depending on the user description
        /// </summary>
        /// <param name="description">The description</param>
        /// <returns>The role type key</returns>
        private static string GetSequoiaRoleTypeKey(string description)
        {
            //air exports...
            if (description == "Air Export")
            {
                return "EA";
            }
            //sea exports...
            if (description == "Ocean Export")
            {
                return "EO";
            }
            //air import...
            if (description == "Air Import")
            {
                return "IA";
            }
            //sea import...
            if (description == "Ocean Import")
            {
                return "IO";
            }
            //road import...
            if (description == "Road Import")
            {
                return "IO";
            }
            //road export...
            if (description == "Road Export")
            {
                return "EO";
            }

            return string.Empty;
        }
    }
}
