/*
 * Decides what to open when a user asks for an inventory-linked declaration from a set of related
 * objects such as a job task status, an agent inventory or an ERTS inventory. OpenDeclaration runs
 * four steps in a fixed order, and the first one that handles the request stops the rest: a CDS
 * declaration found through the entity linking service, then an agent inventory, then an ERTS
 * inventory that leads to an agent inventory, and otherwise the declaration creation dialog. For
 * an agent inventory, a declaration already set on it is opened; otherwise declarations are
 * searched by master UCR, and a single match is linked and opened. When no match is found the
 * inventory is validated and a new declaration is created. The job task status captured at the
 * start of OpenDeclaration is kept in a field so the creation step can pass it on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Customs.UK.Events;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Declaration;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.AgentInventory;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using FensaFen.Common.EntityModel;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Logging;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using Category = Microsoft.Practices.Composite.Logging.Category;
using Priority = Microsoft.Practices.Composite.Logging.Priority;

namespace CYRETIX.Sequoia.Client.Customs.UK.Controllers
{
    public class InventoryLinkedDeclarationController : IInventoryLinkedDeclarationController
    {
        /// <summary>
        /// One static logging service per class, keyed by the declaring type found through
        /// reflection.
        /// </summary>
        private static readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Set on every OpenDeclaration call, and null when the related objects hold no
        /// JobTaskStatus; CheckCanCreateNewDeclaration adds it to the creation objects when
        /// present.
        /// </summary>
        private JobTaskStatus m_JobTaskStatus;
        private readonly IDomainEntitiesProvider m_DomainEntityProvider;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        /// <summary>
        /// Reassigned from the factory each time the CDS check runs with non-null related objects.
        /// </summary>
        private IEntityLinkingServiceClient m_EnityLinkingService;

        protected IMessageBoxService MessageBoxService { get; set; }

        protected IPersistenceController PersistenceController { get; set; }

        protected IUnityContainer Container { get; set; }

        protected IRegionManager RegionManager { get; set; }

        protected IEventAggregator EventAggregator { get; private set; }

        /// <summary>
        /// Starts unset and is resolved from the container the first time LogError needs it.
        /// </summary>
        protected ILoggerFacade Logger { get; set; }

        /// <summary>
        /// The persistence controller is created once here, so every fetch made by this instance
        /// goes through the same controller.
        /// </summary>
        public InventoryLinkedDeclarationController(IUnityContainer container,
                                                    IPersistenceControllerService persistenceControllerService,
                                                    IMessageBoxService messageBoxService,
                                                    IRegionManager regionManager,
                                                    IEventAggregator eventAggregator,
                                                    IServiceClientFactory serviceClientFactory,
                                                    IDomainEntitiesProvider domainEntityProvider)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntityProvider = domainEntityProvider;

            Container = container;
            MessageBoxService = messageBoxService;
            RegionManager = regionManager;
            EventAggregator = eventAggregator;

            PersistenceController = persistenceControllerService.CreatePersistenceController();
        }

        /// <summary>
        /// The order matters: an agent inventory already tied to a CDS declaration opens that
        /// declaration rather than going through the agent inventory path. Each check returns true
        /// when it has handled the request, and only when all three decline is the dialog shown
        /// with the original objects.
        /// </summary>
        public void OpenDeclaration(IEnumerable<object> relatedObjects)
        {
            m_JobTaskStatus = relatedObjects.Where(task => task is JobTaskStatus).Select(task => task as JobTaskStatus).FirstOrDefault();

            if (CheckIfCdsDeclarationAssociatedToAgentInventory(relatedObjects))
            {
                return;
            }

            if (CheckAgentInventoryRelatedAndHandled(relatedObjects))
            {
                return;
            }

            if (CheckErtsInventoryRelatedAndHandled(relatedObjects))
            {
                return;
            }

            CreateDeclaration(relatedObjects);
        }

        /// <summary>
        /// Returns true only when an agent inventory key is found and the linking service reports
        /// an associated CDS declaration; the identifier is then published in
        /// OpenCdsDeclarationEvent.
        /// </summary>
        private bool CheckIfCdsDeclarationAssociatedToAgentInventory(IEnumerable<object> relatedObjects)
        {
            if (relatedObjects == null)
            {
                return false;
            }

            m_EnityLinkingService = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>();

            Guid? primaryKey = GetAgentInventoryPrimaryKey(relatedObjects.ToArray());
            if (primaryKey == null)
            {
                return false;
            }

            IEntityIdentifier agentInventoryIdentifier = m_DomainEntityProvider.MakeEntityIdentifier<IAgentInventory>(primaryKey.Value);

            var cdsDeclarationIdentifier = m_EnityLinkingService.GetCdsDeclarationAssociatedToAgentInventory(agentInventoryIdentifier);
            if (cdsDeclarationIdentifier == null)
            {
                return false;
            }

            EventAggregator.GetEvent<OpenCdsDeclarationEvent>().Publish(new OpenCdsDeclarationEventPayload {DeclarationIdentifier = cdsDeclarationIdentifier});
            return true;
        }

        private bool CheckAgentInventoryRelatedAndHandled(IEnumerable<object> relatedObjects)
        {
            if (relatedObjects == null)
            {
                return false;
            }

            Guid? primaryKey = GetAgentInventoryPrimaryKey(relatedObjects.ToArray());
            
            if (primaryKey == null)
            {
                return false;
            }
             
            // The inventory is fetched again from the data source by key, so the steps that follow
            // work on server state rather than on the passed object.
            AgentInventory importedAgentInventory = ImportAgentInventory(primaryKey.Value);
            HandleDeclarationForAgentInventory(importedAgentInventory);
    
            return true;
        }

        /// <summary>
        /// A full AgentInventory entity takes precedence over an IAgentInventoryListItem. For
        /// example, given a list item and an entity in either order, the entity's AgentInventoryID
        /// is returned; with neither present the result is null.
        /// </summary>
        private Guid? GetAgentInventoryPrimaryKey(object[] relatedObjects)
        {
            Guid? primaryKey = null;

            var agentInventory = relatedObjects.Where(inventory => inventory is AgentInventory)
                .DefaultIfEmpty(null)
                .FirstOrDefault() 
                as AgentInventory;

            if (agentInventory != null)
            {
                primaryKey = agentInventory.AgentInventoryID;
            }
            else
            {
                var iAgentInventory = relatedObjects.Where(inventory => inventory is IAgentInventoryListItem)
                .DefaultIfEmpty(null)
                .FirstOrDefault() 
                as IAgentInventoryListItem;

                if (iAgentInventory != null)
                {
                    primaryKey = iAgentInventory.AgentInventoryID;
                }
            }

            return primaryKey;
        }

        private bool CheckErtsInventoryRelatedAndHandled(IEnumerable<object> relatedObjects)
        {
            if (relatedObjects == null)
            {
                return false;
            }

            // Type matches here are exact GetType comparisons, so derived types are not picked up.
            // A ListErtsInventoryViewObject is tried first; if there is none, or it yields null,
            // the first ErtsInventory entity is used instead.
            ErtsInventory ertsInventory = 
                relatedObjects.Where(viewObject => viewObject.GetType() == typeof(ListErtsInventoryViewObject))
                              .Select(viewObject => ((ListErtsInventoryViewObject) viewObject).GetErtsInventoryFromViewObject()).FirstOrDefault()
                ?? relatedObjects.Where(inventory => inventory.GetType() == typeof(ErtsInventory))
                                 .FirstOrDefault() as ErtsInventory;

            // When no ERTS inventory is found, false lets OpenDeclaration fall through to creating
            // a declaration from the raw objects.
            if (ertsInventory.IsBusinessObjectNull())
            {
                return false;
            }

            HandleDeclarationForErtsInventory(ertsInventory);

            return true;
        }

        private void HandleDeclarationForErtsInventory(ErtsInventory ertsInventory)
        {
            var primaryKeyList = new PrimaryKeyList(new[]
            {
                new PrimaryKey(typeof (ErtsInventory), ertsInventory.ErtsInventoryID)
            });

            // need to fetch the erts inventory from the server, because the ascertained declaration isn't on the client version

            var importedErtsInventory = PersistenceController.FetchEntities<ErtsInventory>(primaryKeyList, QueryStrategy.DataSourceOnly)[0];

            // An ERTS consignment without a live agent inventory cannot produce a linked
            // declaration, so the user is alerted and nothing is opened or created.
            if (importedErtsInventory.AgentInventory.IsBusinessObjectNull() || importedErtsInventory.AgentInventory.IsDeleted)
            {
                MessageBoxService.Alert(Properties.Resources.CreateInventoryLinkedDeclarationCaption,
                                        Properties.Resources.UnableToCreateInventoryLinkedDeclarationMessage,
                                        Properties.Resources.NoCcsukRecordAssociatedToErtsConsignmentMessageDetail);
                return;
            }

            var referencedAgentInventory = importedErtsInventory.AgentInventory;

            // The referenced agent inventory is fetched again by its ID from the data source
            // instead of being used through the navigation property.
            var importedAgentInventory = ImportAgentInventory(referencedAgentInventory.AgentInventoryID);

            HandleDeclarationForAgentInventory(importedAgentInventory);
        }

        private void HandleDeclarationForAgentInventory(AgentInventory importedAgentInventory)
        {
            // First check if the Declaration is already set
            if (!importedAgentInventory.Declaration.IsBusinessObjectNull())
            {
                OpenExistingDeclaration(importedAgentInventory.Declaration);
                return;
            }

            // if not then find by Master UCR
            LookupExistingDeclarationByMasterUcr(importedAgentInventory);
        }

        /// <summary>
        /// The first element of the fetch result is returned, so the key is expected to match a
        /// stored agent inventory.
        /// </summary>
        private AgentInventory ImportAgentInventory(Guid agentInventoryId)
        {
            var primaryKeyList = new PrimaryKeyList(new[]
            {
                new PrimaryKey(typeof (AgentInventory), agentInventoryId)
            });

            return PersistenceController.FetchEntities<AgentInventory>(primaryKeyList, QueryStrategy.DataSourceOnly)[0];
        }

        /// <summary>
        /// Branches on the number of SadHeaders sharing the generated master UCR. More than one
        /// gives an alert with error code 04889 and a log entry. Exactly one is linked and opened.
        /// None leads to validation and possible creation.
        /// </summary>
        private void LookupExistingDeclarationByMasterUcr(AgentInventory agentInventory)
        {
            var masterUcr = agentInventory.GenerateMasterUcr();
            var linkedDeclarations = PersistenceController.FetchEntities<SadHeader>(SadHeaderQueries.GetSadHeaderByMasterUcr(masterUcr));

            // Can only ever expect to find a single match, if this happens then the database is corrupt.

            if (linkedDeclarations.Count > 1)
            {
                MessageBoxService.Alert(Resources.OpenInventoryLinkedDeclarationCaption,
                                        Resources.OpenExistingInventoryLinkedDeclarationFailureMessage,
                                        string.Format(Resources.MultipleMatchingInventoryLinkedDeclarationFoundErrorCodeXMessageDetail, "04889"));
                LogError(string.Format("Multiple inventory linked SadHeader found with the Master UCR: {0}", masterUcr));
                return;
            }
                        
            if (linkedDeclarations.Count == 1)
            {
                // Only the in-memory navigation property is set here; this method does not save
                // it.
                agentInventory.Declaration = linkedDeclarations[0].Declaration; // set linkage
                OpenExistingDeclaration(linkedDeclarations[0].Declaration);
                return;
            }

            CheckCanCreateNewDeclaration(agentInventory);
        }

        /// <summary>
        /// Despite the method name, messages are written with Category.Warn and Priority.High.
        /// </summary>
        private void LogError(string errorMessage)
        {
            if (Logger == null)
            {
                Logger = Container.Resolve<ILoggerFacade>();
            }
            if (Logger != null)
            {
                Logger.Log(errorMessage, Category.Warn, Priority.High);
            }
        }

        /// <summary>
        /// An empty result list from CanCreateDeclaration means creation may go ahead. The creation
        /// objects are built in order: the agent inventory, its job header if present, then the job
        /// task status from OpenDeclaration. For example, an inventory with a job header and no
        /// task status yields two objects.
        /// </summary>
        private void CheckCanCreateNewDeclaration(AgentInventory agentInventory)
        {
            var results = agentInventory.CanCreateDeclaration();
            if (results.Count == 0) // All fine!
            {
                var objectsToCreateFrom = new List<object> {agentInventory};
                if (!agentInventory.JobHeader.IsBusinessObjectNull())
                {
                    objectsToCreateFrom.Add(agentInventory.JobHeader);
                }

                if (!m_JobTaskStatus.IsBusinessObjectNull())
                {
                    objectsToCreateFrom.Add(m_JobTaskStatus);
                }

                CreateDeclaration(objectsToCreateFrom);
                return;
            }

            DisplayValidationMessage(results);
        }

        /// <summary>
        /// Each failure becomes its own line prefixed with "- ". For example, failures "A" and "B"
        /// give "- A", a newline, "- B" and a newline, which is shown as the alert's detail text.
        /// </summary>
        private void DisplayValidationMessage(IEnumerable<IFailedValidationResult> results)
        {
            var messageBuilder = new StringBuilder();
            foreach (IFailedValidationResult failedValidationResult in results)
            {
                messageBuilder.AppendFormat("- {0}{1}", failedValidationResult.ErrorMessage, Environment.NewLine);
            }
            MessageBoxService.Alert(Resources.CreateInventoryLinkedDeclarationCaption, Resources.CreateInventoryLinkedDeclarationValidationFailureMessage, messageBuilder.ToString());
        }

        /// <summary>
        /// Opening is left to whoever subscribes to OpenDeclarationEvent; the Declaration entity
        /// itself is the payload.
        /// </summary>
        private void OpenExistingDeclaration(Declaration declaration)
        {
            EventAggregator.GetEvent<OpenDeclarationEvent>().Publish(declaration);
        }

        /// <summary>
        /// The presenter is resolved from the container, set up with the objects and then shown as
        /// a dialog. The same objects are passed to both calls, with setup first.
        /// </summary>
        private void CreateDeclaration(IEnumerable<object> objectsToCreateFrom)
        {
            IDeclarationCreationPresenter declarationCreation = Container.Resolve<IDeclarationCreationPresenter>();
            declarationCreation.SetupPresenter(objectsToCreateFrom);
            declarationCreation.ShowDialog(objectsToCreateFrom);
        }
    }
}
