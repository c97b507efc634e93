/*
 * Shows a summary of one agent inventory and lets the user open it. The constructor resolves the
 * named view, creates the OpenEntity command, then hands itself to the view, so the command
 * already exists when the view receives the presenter. SetupPresenter stores the entity and binds
 * a view object built from it. Running OpenEntity publishes an open-by-id event carrying the
 * identifier of the inventory stored by the most recent SetupPresenter call.
 */
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AgentInventory;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.JobCosting.JobCostingEditor.AgentInventorySummary
{
    public class JobCostingAgentInventoryEntitySummaryPresenter : IJobCostingEntitySummaryPresenter
    {
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        private readonly IEventAggregator m_EventAggregator;

        public IJobCostingEntitySummaryView View
        {
            get;
            set;
        }

        public ICommand OpenEntity
        {
            get;
            set;
        }

        /// <summary>
        /// Written only by SetupPresenter and read by the command handler, so it stays null until
        /// an entity has been set up.
        /// </summary>
        private IAgentInventory m_AgentInventory;

        public JobCostingAgentInventoryEntitySummaryPresenter(IDelegateCommandFactory commandFactory, IDomainEntitiesProvider domainEntitiesProvider, IEventAggregator eventAggregator, IUnityContainer container)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_EventAggregator = eventAggregator;

            // Resolved by registration name, so a view must be registered under exactly this name
            // for this interface.
            View = container.Resolve<IJobCostingEntitySummaryView>("jobCostingSummaryView://AgentInventory");

            CreateCommands(commandFactory);
            View.SetPresenter(this);
        }

        public void SetupPresenter(ISequoiaEntity entityToDisplay)
        {
            // A direct cast throws InvalidCastException for any non-null entity that is not an
            // IAgentInventory, while null passes through unchanged.
            m_AgentInventory = (IAgentInventory)entityToDisplay;
            JobCostingAgentInventoryEntitySummaryViewObject viewObject = new JobCostingAgentInventoryEntitySummaryViewObject(m_AgentInventory);
            View.SetBinding(viewObject);
        }

        private void CreateCommands(IDelegateCommandFactory commandFactory)
        {
            OpenEntity = commandFactory.CreateDelegateCommand<object>(
               OpenEntityCommandHandler);
        }

        private void OpenEntityCommandHandler(object obj)
        {
            // Subscribers receive the identifier rather than the entity itself, and it is looked
            // up at the moment the command runs.
            m_EventAggregator.GetEvent<OpenAgentInventoryByIdEvent>().Publish(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(m_AgentInventory));
        }
    }
}
