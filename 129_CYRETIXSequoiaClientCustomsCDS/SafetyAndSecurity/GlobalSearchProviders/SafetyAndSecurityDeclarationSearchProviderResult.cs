/*
 * A global search result that opens either a job or a safety and security declaration by
 * publishing an event on the event aggregator. Which of the two it opens depends only on whether
 * the provider that filled it set JobIdentifier.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.Events;
using CYRETIX.Sequoia.Client.Infrastructure;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Interface;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using Microsoft.Practices.Composite.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.GlobalSearchProviders
{
	public class SafetyAndSecurityDeclarationSearchProviderResult : ISearchProviderResult
	{
		private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
		private readonly IEventAggregator m_EventAggregator;
		private readonly IAuthorisationService m_AuthorisationService;

		public string Description { get; set; }
		public string Reference { get; set; }
		public string Comments { get; set; }
		public string LocalReferenceNumber { get; set; }
		public IEntityIdentifier JobIdentifier { get; set; }

		public SafetyAndSecurityDeclarationSearchProviderResult(IDomainEntitiesProvider domainEntitiesProvider, IEventAggregator eventAggregator, IAuthorisationService authorisationService)
		{
			m_DomainEntitiesProvider = domainEntitiesProvider;
			m_EventAggregator = eventAggregator;
			m_AuthorisationService = authorisationService;
		}

		public void OpenResult()
		{
			if (JobIdentifier == null)
			{
				// Without the create permission, opening a result that has no job does nothing;
				// with it, the declaration event carries LocalReferenceNumber.
				if (m_AuthorisationService.IsAuthorised("action://safetyandsecurity/declaration/create", null))
				{
					m_EventAggregator.GetEvent<OpenSafetyAndSecurityDeclarationEvent>().Publish(LocalReferenceNumber);
				}
			}
			else
			{
				// Only the Id is taken from JobIdentifier. It is rebuilt as an IJobHeader
				// identifier, which is the identifier type OpenJobByIdEvent is published with
				// here.
				var jobIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IJobHeader>(JobIdentifier.Id);
				m_EventAggregator.GetEvent<OpenJobByIdEvent>().Publish(jobIdentifier);
			}
		}
	}
}
