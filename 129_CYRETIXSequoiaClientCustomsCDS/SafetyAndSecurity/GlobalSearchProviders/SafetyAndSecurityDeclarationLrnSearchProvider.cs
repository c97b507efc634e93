/*
 * Finds a safety and security declaration by its local reference number and turns a match into up
 * to two search results. Search asks the CDS declaration service for matching declarations and
 * keeps the first one. It then asks the job service for the job linked to that declaration. If the
 * job loads, a job result is added ahead of a declaration result, whose comment is the status
 * description from the lookup service. Both service clients are created lazily through the factory
 * and then reused, and each result comes from the Unity container so it has its own dependencies
 * for opening later.
 */
using System.Reflection;
using System.Text.RegularExpressions;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.JobService;
using Microsoft.Practices.Unity;
using System.Collections.Generic;
using System;
using System.Linq;

namespace CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.GlobalSearchProviders
{
	public class SafetyAndSecurityDeclarationLrnSearchProvider : IReferenceSearchProvider
	{
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
		private readonly IServiceClientFactory m_ServiceClientFactory;
		private readonly IUnityContainer m_UnityContainer;
		private ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;
		private readonly ISequoiaEntityLookupService m_LookupService;
		private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
		private IJobServiceClient m_JobServiceClient;

		private ICdsDeclarationServiceClient CdsDeclarationServiceClient
		{
			// Created on first access and cached in the field, so later searches reuse the same
			// client.
			get { return m_CdsDeclarationServiceClient ?? (m_CdsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>()); }
		}

		private IJobServiceClient JobServiceClient
		{
			get { return m_JobServiceClient ?? (m_JobServiceClient = m_ServiceClientFactory.GetServiceClient<IJobServiceClient>()); }
		}

		/// <summary>
		/// Only stores the dependencies; no service client is created until Search first needs one.
		/// </summary>
		public SafetyAndSecurityDeclarationLrnSearchProvider(IServiceClientFactory serviceClientFactory, IUnityContainer unityContainer, ISequoiaEntityLookupService lookupService, IDomainEntitiesProvider domainEntitiesProvider)
		{
			m_ServiceClientFactory = serviceClientFactory;
			m_UnityContainer = unityContainer;
			m_LookupService = lookupService;
			m_DomainEntitiesProvider = domainEntitiesProvider;
		}

		public bool CanSearchString(string searchString)
		{
			// Accepts 1 to 22 upper-case letters or digits: "GB12AB" matches, while "gb12ab"
			// (lower case), "GB-12" (hyphen) or any 23-character string do not.
			return Regex.IsMatch(searchString, @"^[A-Z0-9]{1,22}$");
		}

		public IEnumerable<ISearchProviderResult> Search(string searchString)
		{
			var searchResults = new List<ISearchProviderResult>();
			Logger.Debug(x => x.Message("About to invoke CDS Declaration service to get safety and security declaration with LRN: [{0}]", searchString));

			try
			{
				// The LRN is placed inside single quotes in the query text, and if the query
				// returns several declarations only the first is used.
				var declaration = CdsDeclarationServiceClient.GetSafetyAndSecurityDeclarations(new SequoiaQuery(string.Format("LocalReferenceNumber = '{0}'", searchString))).FirstOrDefault();
				if (declaration == null)
				{
					Logger.Debug(x => x.Message("No matching safety and security declaration was located with LRN: [{0}] ", searchString));
					return searchResults;
				}

				Logger.Debug(x => x.Message("About to invoke Job service to get job identifier linked with safety and security declaration with LRN: [{0}]", searchString));
				// The job service takes an entity identifier rather than a raw id, so the
				// declaration id is wrapped as an ISafetyAndSecurityDeclaration identifier first.
				var jobHeaderIdentifier = JobServiceClient.GetJobLinkedWithSafetyAndSecurityDeclaration(m_DomainEntitiesProvider.MakeEntityIdentifier<ISafetyAndSecurityDeclaration>(declaration.SafetyAndSecurityDeclarationId));

				// With no linked job, or a job that does not load, only the job result is skipped;
				// the declaration result below is still added.
				if (jobHeaderIdentifier != null)
				{
					Logger.Debug(x => x.Message("About to invoke Job service to get job with JobHeaderID: [{0}]", jobHeaderIdentifier.Id));
					var job = JobServiceClient.GetJob(jobHeaderIdentifier.Id, m_DomainEntitiesProvider);
					if (job != null)
					{
						// This result gets a JobIdentifier, so opening it opens the job; its
						// LocalReferenceNumber is left unset.
						var searchResult = m_UnityContainer.Resolve<SafetyAndSecurityDeclarationSearchProviderResult>();
						searchResult.Reference = job.JobReference;
						searchResult.Description = "Job";
						searchResult.Comments = string.Empty;
						searchResult.JobIdentifier = jobHeaderIdentifier;
						searchResults.Add(searchResult);
					}
				}

				// This result is added after the job result, so a declaration with a loaded job
				// yields two results with the job first.
				var result = m_UnityContainer.Resolve<SafetyAndSecurityDeclarationSearchProviderResult>();
				result.LocalReferenceNumber = declaration.LocalReferenceNumber;
				result.Reference = declaration.LocalReferenceNumber;
				result.Description = "Entry Summary Declaration (S&SGB)";
				// Comments shows the description of the status lookup whose Code equals the
				// declaration's status code.
				var lookup = m_LookupService.GetSingleLookup<ISafetyAndSecurityDeclarationStatusLookup>(string.Format("Code = {0}", declaration.StatusCode));
				result.Comments = lookup.Description;
				searchResults.Add(result);
			}
			catch (Exception e)
			{
				Logger.Error(x => x.Message("Unexpected error occurred while fetching search results for Safety And Security declaration with LRN: [{0}]. See error logs", searchString).Exception(e));
				// The bare throw passes the original exception and stack trace on to the caller
				// once it has been logged.
				throw;
			}
			return searchResults;
		}
	}
}
