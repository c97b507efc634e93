/*
 * Shows a Quanebex inventory entity in the job costing summary area and lets the user open it. The
 * constructor resolves a named view from the Unity container, creates the OpenEntity command and
 * then hands itself to the view. SetupPresenter must run before OpenEntity is executed, because
 * the handler publishes the identifier of the inventory stored by that call through the event
 * aggregator.
 */
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.JobCosting.JobCostingEditor.QuanebexInventorySummary
{
    public class JobCostingQuanebexInventoryEntitySummaryPresenter : IJobCostingEntitySummaryPresenter
    {
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IEventAggregator m_EventAggregator;
        private readonly ISequoiaEntityLookupService m_LookupService;

        /// <summary>
        /// Stays null until SetupPresenter assigns it.
        /// </summary>
        private IQuanebexInventory m_QuanebexInventory;

        public IJobCostingEntitySummaryView View { get; set; }
        public ICommand OpenEntity { get; set; }

        public JobCostingQuanebexInventoryEntitySummaryPresenter(IDelegateCommandFactory commandFactory, IDomainEntitiesProvider domainEntitiesProvider, IEventAggregator eventAggregator, IUnityContainer container, ISequoiaEntityLookupService lookupService)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_EventAggregator = eventAggregator;
            m_LookupService = lookupService;

            // The view is resolved by this named registration, not by its type alone.
            View = container.Resolve<IJobCostingEntitySummaryView>("jobCostingSummaryView://QuanebexInventory");

            // OpenEntity is assigned here, before the view receives the presenter on the next
            // step.
            CreateCommands(commandFactory);

            View.SetPresenter(this);
        }

        public void SetupPresenter(ISequoiaEntity entityToDisplay)
        {
            // The cast throws if the entity does not implement IQuanebexInventory.
            m_QuanebexInventory = (IQuanebexInventory) entityToDisplay;

            // A new view object is built on each call, so the lookups run again every time.
            var viewObject = new JobCostingQuanebexInventoryEntitySummaryViewObject(m_QuanebexInventory, m_LookupService);

            View.SetBinding(viewObject);
        }

        private void CreateCommands(IDelegateCommandFactory commandFactory)
        {
            OpenEntity = commandFactory.CreateDelegateCommand<object>(OpenEntityCommandHandler);
        }

        private void OpenEntityCommandHandler(object obj)
        {
			// The command parameter is ignored; the event carries the identifier of the stored
			// inventory.
			m_EventAggregator.GetEvent<OpenQuanebexInventoryByIdEvent>().Publish(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(m_QuanebexInventory));
        }
    }
}
