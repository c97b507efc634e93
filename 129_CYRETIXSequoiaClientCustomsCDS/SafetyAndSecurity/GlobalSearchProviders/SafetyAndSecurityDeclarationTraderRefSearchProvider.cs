/*
 * Finds a safety and security declaration by trader reference and returns at most one search
 * result for it. Search queries the CDS declaration service and keeps the first declaration
 * returned. It fills a container-resolved result with that declaration's local reference number
 * and the status description from the lookup service. No job lookup is made, so the result's
 * JobIdentifier stays null and opening it always takes the declaration path.
 */
using System.Reflection;
using System.Text.RegularExpressions;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using Microsoft.Practices.Unity;
using System.Collections.Generic;
using System;
using System.Linq;

namespace CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.GlobalSearchProviders
{
	public class SafetyAndSecurityDeclarationTraderRefSearchProvider : IReferenceSearchProvider
	{
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
		private readonly IServiceClientFactory m_ServiceClientFactory;
		private readonly IUnityContainer m_UnityContainer;
		private ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;
		private readonly ISequoiaEntityLookupService m_LookupService;

		private ICdsDeclarationServiceClient CdsDeclarationServiceClient
		{
			// Created on first use and cached for the lifetime of the provider.
			get { return m_CdsDeclarationServiceClient ?? (m_CdsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>()); }
		}

		public SafetyAndSecurityDeclarationTraderRefSearchProvider(IServiceClientFactory serviceClientFactory, IUnityContainer unityContainer, ISequoiaEntityLookupService lookupService)
		{
			m_ServiceClientFactory = serviceClientFactory;
			m_UnityContainer = unityContainer;
			m_LookupService = lookupService;
		}

		/// <summary>
		/// Accepts 1 to 70 upper-case letters, digits or hyphens: "REF-001" matches, while
		/// "ref-001" or "REF 001" do not. Unlike the LRN provider, hyphens are allowed.
		/// </summary>
		public bool CanSearchString(string searchString)
		{
			//maximum length to this field is 70
			return Regex.IsMatch(searchString, @"^[A-Z0-9-]{1,70}$");
		}

		public IEnumerable<ISearchProviderResult> Search(string searchString)
		{
			var searchResults = new List<ISearchProviderResult>();
			Logger.Debug(x => x.Message("About to invoke CDS Declaration service to get safety and security declaration with Trader Reference: [{0}]", searchString));

			try
			{
				// The trader reference is placed inside single quotes in the query text, and if
				// the query returns several declarations only the first is used.
				var declaration = CdsDeclarationServiceClient.GetSafetyAndSecurityDeclarations(new SequoiaQuery(string.Format("TraderReference = '{0}'", searchString))).FirstOrDefault();
				if (declaration == null)
				{
					Logger.Debug(x => x.Message("No matching safety and security declaration was located with Trader Reference: [{0}] ", searchString));
					return searchResults;
				}

				var searchResult = m_UnityContainer.Resolve<SafetyAndSecurityDeclarationSearchProviderResult>();
				searchResult.LocalReferenceNumber = declaration.LocalReferenceNumber;
				// Reference shows the LRN, not the trader reference that was searched for, and
				// LocalReferenceNumber is the value OpenResult publishes.
				searchResult.Reference = declaration.LocalReferenceNumber;
				searchResult.Description = "ENS Declaration";
				// The status code is placed in the lookup query without quotes, unlike the trader
				// reference above.
				var lookup = m_LookupService.GetSingleLookup<ISafetyAndSecurityDeclarationStatusLookup>(string.Format("Code = {0}", declaration.StatusCode));
				searchResult.Comments = lookup.Description;
				searchResults.Add(searchResult);
			}
			catch (Exception e)
			{
				Logger.Error(x => x.Message("Unexpected error occurred while fetching search results for Safety And Security declaration with Trade Reference: [{0}]. See error logs", searchString).Exception(e));
				// The exception is logged with the searched trader reference, then rethrown
				// unchanged to the caller.
				throw;
			}
			return searchResults;
		}
	}
}
