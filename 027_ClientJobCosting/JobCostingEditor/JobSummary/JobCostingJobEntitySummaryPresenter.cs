/*
 * Presents a job header in the job costing entity summary view. It offers two commands: one opens
 * the job and one opens the job's customer account. The constructor resolves the named view,
 * builds the commands and then gives itself to the view. SetupPresenter stores the job header and
 * binds a view object built with the lookup service. Both commands read the stored job header, so
 * SetupPresenter must run before either command is executed.
 */
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.JobCosting.JobCostingEditor.AgentInventorySummary;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.JobCosting.JobCostingEditor.JobSummary
{
    public class JobCostingJobEntitySummaryPresenter : IJobCostingEntitySummaryPresenter, IJobCostingLookupAccountPresenter
    {
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IEventAggregator m_EventAggregator;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Null until SetupPresenter runs. The command handlers read it.
        /// </summary>
        private IJobHeader m_JobHeader;

        public IJobCostingEntitySummaryView View { get; set; }
        public ICommand OpenEntity { get; set; }
        public ICommand OpenAccount { set; get; }

        public JobCostingJobEntitySummaryPresenter(
            IDelegateCommandFactory commandFactory,
            IEventAggregator eventAggregator,
            IDomainEntitiesProvider domainEntitiesProvider,
            IUnityContainer container,
            ISequoiaEntityLookupService lookupService)
        {
            m_LookupService = lookupService;
            m_EventAggregator = eventAggregator;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            View = container.Resolve<IJobCostingEntitySummaryView>("jobCostingSummaryView://Job");
            // The commands are created before the view gets the presenter, so they already exist
            // when the view receives it.
            CreateCommands(commandFactory);
            View.SetPresenter(this);
        }

        public void SetupPresenter(ISequoiaEntity entityToDisplay)
        {
            // This is a direct cast, so an entity that is not an IJobHeader throws
            // InvalidCastException.
            m_JobHeader = (IJobHeader) entityToDisplay;

            var viewObject = new JobCostingJobEntitySummaryViewObject(m_JobHeader, m_LookupService);
            View.SetBinding(viewObject);
        }

        private void CreateCommands(IDelegateCommandFactory commandFactory)
        {
            OpenEntity = commandFactory.CreateDelegateCommand<object>(OpenEntityCommandHandler);
            OpenAccount = commandFactory.CreateDelegateCommand<object>(OpenAccountCommandHandler);
        }

        /// <summary>
        /// The command parameter is ignored. The job identifier is built from the stored header and
        /// published for whichever handler opens jobs.
        /// </summary>
        private void OpenEntityCommandHandler(object obj)
        {
            m_EventAggregator.GetEvent<OpenJobByIdEvent>().Publish(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(m_JobHeader));
        }
        
        private void OpenAccountCommandHandler(object obj)
        {
            // Publishes an account identifier built from the header's CustomerAccountId. The
            // account entity itself is not loaded here.
            m_EventAggregator.GetEvent<OpenAccountByIdEvent>().Publish(
                m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(m_JobHeader.CustomerAccountId));
        }
    }
}
