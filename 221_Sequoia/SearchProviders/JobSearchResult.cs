/*
 * A search result that does not open a job itself. OpenResult publishes an OpenJobByIdEvent
 * carrying the job's entity identifier, and whichever subscribers handle that event do the
 * opening.
 */
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using Microsoft.Practices.Composite.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Client.Infrastructure.Events;

namespace CYRETIX.Sequoia.Client.Job.SearchProviders
{
    public class JobSearchResult : ISearchProviderResult
    {
        private readonly IJobHeader m_JobHeader;
        private readonly IEventAggregator m_EventAggregator;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        public string Description
        {
            // Description and Comments are constants. Only Reference varies, read from the wrapped
            // job header.
            get { return "Job"; }
        }

        public string Reference
        {
            get { return m_JobHeader.JobReference; }
        }

        public string Comments
        {
            get { return "Job records matching the search criteria."; }
        }

        public JobSearchResult(IJobHeader jobHeader,
            IEventAggregator eventAggregator,
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_JobHeader = jobHeader;
            m_EventAggregator = eventAggregator;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        public void OpenResult()
        {
            // The header is turned into an entity identifier before publishing, so subscribers
            // receive the identifier rather than the header object.
            m_EventAggregator.GetEvent<OpenJobByIdEvent>().Publish(
                m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(m_JobHeader));
            
        }
    }
}
