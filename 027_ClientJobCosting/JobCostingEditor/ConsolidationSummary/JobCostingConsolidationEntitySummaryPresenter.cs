/*
 * Shows a consolidation in a job-costing summary panel and lets the user open it. The constructor
 * resolves the consolidation view by its registration name, builds the OpenEntity command and
 * attaches itself to the view. SetupPresenter then stores the consolidation and binds a view
 * object built from it. Running OpenEntity publishes the stored consolidation's identifier as an
 * event, so SetupPresenter has to run first.
 */
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.JobCosting.JobCostingEditor.ConsolidationSummary
{
    public class JobCostingConsolidationEntitySummaryPresenter : IJobCostingEntitySummaryPresenter
    {
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IEventAggregator m_EventAggregator;
        /// <summary>
        /// Set only by SetupPresenter and read by the command handler.
        /// </summary>
        private IConsolidation m_Consolidation;

        public IJobCostingEntitySummaryView View { get; set; }

        public ICommand OpenEntity { get; set; }

        public JobCostingConsolidationEntitySummaryPresenter(IDelegateCommandFactory commandFactory, IDomainEntitiesProvider domainEntitiesProvider, IEventAggregator eventAggregator, IUnityContainer container)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_EventAggregator = eventAggregator;
            View = container.Resolve<IJobCostingEntitySummaryView>("jobCostingSummaryView://Consolidation", new ResolverOverride[0]);
            // OpenEntity is created before the view is given the presenter, so it is already set
            // when SetPresenter runs.
            CreateCommands(commandFactory);
            View.SetPresenter(this);
        }

        public void SetupPresenter(ISequoiaEntity entityToDisplay)
        {
            // A non-null entity that is not a consolidation throws InvalidCastException here.
            m_Consolidation = (IConsolidation)entityToDisplay;
            var model = new JobCostingConsolidationEntitySummaryViewObject(m_Consolidation);
            View.SetBinding(model);
        }

        private void CreateCommands(IDelegateCommandFactory commandFactory)
        {
            OpenEntity = commandFactory.CreateDelegateCommand<object>(OpenEntityCommandHandler);
        }

        private void OpenEntityCommandHandler(object obj)
        {
            // The command parameter is ignored, and the identifier always comes from the stored
            // consolidation.
            m_EventAggregator.GetEvent<OpenConsolidationByIdEvent>().Publish(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(m_Consolidation));
        }

    }

}
