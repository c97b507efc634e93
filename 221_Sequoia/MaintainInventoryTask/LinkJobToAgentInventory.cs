using System;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.JobService;
using CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.JobService.Mappers;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Job.MaintainInventoryTask
{
    /// <summary>
    /// Task to link an <see cref="AgentInventory"/> to a <see cref="JobHeaderDataRow"/>
    /// </summary>
    public class LinkJobToAgentInventory
    {
        #region Fields & Properties

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(LinkJobToAgentInventory));
        protected IUnityContainer UnityContainer { get; private set; }
        private IJobServiceClient m_JobServiceClient;
        private IJobServiceClient JobServiceClient
        {
            get { return m_JobServiceClient ?? (m_JobServiceClient = m_ServiceClientFactory.GetServiceClient<IJobServiceClient>()); }
        }
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor that allows for services to be inserted
        /// </summary>
        public LinkJobToAgentInventory(IUnityContainer unityContainer, IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider)
        {
            UnityContainer = unityContainer;
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }
                
        #endregion

        #region Task
        /// <summary>
        /// Look up an <see cref="AgentInventory"/> and Link it to the <see cref="JobHeaderDataRow"/>
        /// </summary>
        public void LookupAndLink(JobHeader jobHeader, IPersistenceController persistenceController, Action updateJobDelegate)
        {
            // We need to have a valid job header
            if (jobHeader.IsBusinessObjectNull())
            {
                return;
            }

            // Get Dialog Information
            var unassignedAgentInventorySearchPresenter =
                UnityContainer.Resolve<IUnassignedAgentInventorySearchPresenter>();
            unassignedAgentInventorySearchPresenter.SetupPresenter(jobHeader);

            var modalDialogService = UnityContainer.Resolve<IModalDialogService>();
            object selectedInventory;
            var result = modalDialogService.ShowDialog(unassignedAgentInventorySearchPresenter, out selectedInventory);

            if (result != MessageDialogResult.OK || selectedInventory == null)
            {
                // User Cancelled, don't do anything
                return;
            }

            // Assign inventory to the job
            var id = (IEntityIdentifier) selectedInventory;

            var agentInventories = persistenceController.FetchEntities<AgentInventory>(AgentInventoryQueries.GetAgentInventoryById(id.Id));
            var agentInventory = agentInventories == null ? null : agentInventories.FirstOrDefault();

            if (agentInventory.IsBusinessObjectNull())
            {
                return;
            }

            UpdateJobHeader(jobHeader, agentInventory);

            UpdateFrontierDeclaration(jobHeader);

            UpdateInventoryrecord(jobHeader);

            if (updateJobDelegate != null)
            {
                updateJobDelegate();
            }
        }

        /// <summary>
        /// Update the Inventory header
        /// </summary>
        /// <param name="jobHeader"></param>
        private void UpdateInventoryrecord(JobHeader jobHeader)
        {

            jobHeader.AgentInventory.ModifiedOn = DateTime.Now;
        
        }

        /// <summary>
        /// Updates the Job Header with information from the Inventory Entry
        /// </summary>
        private void UpdateJobHeader(JobHeader jobHeader, AgentInventory agentInventory)
        {
            jobHeader.AgentInventory = agentInventory;

            AddExternalReferencesFromInventory(jobHeader, agentInventory);

            // Update origin if needed
            if (jobHeader.Origin.IataPortCode != agentInventory.OriginUnLocation.IataPortCode)
            {
                jobHeader.Origin = agentInventory.OriginUnLocation;
            }
            
            // Update destination if needed
            if (jobHeader.Destination.IataPortCode != agentInventory.DestinationUnLocation.IataPortCode)
            {
                jobHeader.Destination = agentInventory.DestinationUnLocation;
            }

            // Update goods description if needed
            if (string.IsNullOrEmpty(jobHeader.GoodsDescription))
            {
                jobHeader.GoodsDescription = agentInventory.GoodsDescription;
            }

            // Update number of pieces to match inventory
            jobHeader.Packages = agentInventory.PiecesExpected;

            // Update gross weight of job if possible
            if (agentInventory.GrossWeight.HasValue)
            {
                jobHeader.GrossWeight = (double) agentInventory.GrossWeight.Value;
            }
        }

        /// <summary>
        /// Adds any external references found on the Inventory record to the job. This is
        /// setup in such a manner that only references where the flag MapExternalReferenceOnInventory
        /// is set are used
        /// </summary>
        private void AddExternalReferencesFromInventory(JobHeader jobHeader, AgentInventory agentInventory)
        {
            if (!agentInventory.ErtsInventory.IsBusinessObjectNull() && !string.IsNullOrEmpty(agentInventory.ErtsInventory.ExternalReference))
            {
                var jobReferences = new System.Collections.Generic.List<IExternalJobReference>();

                foreach (var jobReferenceType in JobServiceClient.GetAllExternalJobReferences())
                {
                    if (jobReferenceType.MapExternalReferenceOnInventoryLink)
                    {
                        var extRef =
                            m_DomainEntitiesProvider.CreateSequoiaEntity<IExternalJobReference>();

                        extRef.JobHeaderId = jobHeader.JobHeaderID;
                        extRef.ReferenceNumber = agentInventory.ErtsInventory.ExternalReference;
                        extRef.Code = jobReferenceType.Code;
                        extRef.IsDeleted = false;
                        extRef.JobReferenceTypeId = jobReferenceType.Id;
                        
                        jobReferences.Add(extRef);
                    }
                }

                // Save external job reference numbers if there are any references to save
                if (jobReferences.Any())
                {
                    SaveExternalReferences(jobReferences);
                }
            }
        }

        /// <summary>
        /// Update the Frontier Declaration header with information from the inventory.
        /// </summary>
        private void UpdateFrontierDeclaration(JobHeader jobHeader)
        {
            // Update frontier declaration
            var updateJobDeclarationFromInventoryController =
                        UnityContainer.SafeResolve<Controllers.UpdateJobDeclarationFromInventoryController>();

            // Update Declaration
            if (updateJobDeclarationFromInventoryController != null)
            {
                updateJobDeclarationFromInventoryController.UpdateJobDeclarationFromInventory(jobHeader.AgentInventory);
            }
        }

        private void SaveExternalReferences(System.Collections.Generic.IList<IExternalJobReference> jobReferences)
        {
            try
            {
                // Save external job reference entities
                var references =
                    jobReferences.Select(
                        externalJobReference => JobExternalReferenceDtoMapper.ToDto(externalJobReference)).ToList();

                JobServiceClient.SaveExternalReferences(new SaveJobExternalReferenceRequest
                {
                    JobExternalReferences = references
                });
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Error occurred while saving external job references").Exception(ex));
                throw;
            }

        }
        #endregion

    }
}
