/*
 * Looks up a safety and security declaration by its movement reference number (MRN) and turns it
 * into global search results. Search first checks the string with CanSearchString, then asks the
 * CDS declaration service for matching declarations and uses the first one. It then asks the job
 * service for a job linked to that declaration. The results list holds an optional job entry
 * followed by an entry for the declaration itself. Both service clients are created lazily from
 * the injected factory and then reused by later searches on the same instance.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.JobService;
using Microsoft.Practices.Unity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.GlobalSearchProviders
{
  public class SafetyAndSecurityDeclarationMrnSearchProvider : IReferenceSearchProvider
  {
    private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
    private readonly IServiceClientFactory m_ServiceClientFactory;
    private readonly IUnityContainer m_UnityContainer;
    private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
    /// <summary>
    /// Stays null until the CdsDeclarationServiceClient property is first read; the property then
    /// fills it and keeps it.
    /// </summary>
    private ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;
    private IJobServiceClient m_JobServiceClient;
    private readonly ISequoiaEntityLookupService m_LookupService;

    public SafetyAndSecurityDeclarationMrnSearchProvider(IServiceClientFactory serviceClientFactory, IUnityContainer unityContainer, IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService)
    {
      m_ServiceClientFactory = serviceClientFactory;
      m_UnityContainer = unityContainer;
      m_DomainEntitiesProvider = domainEntitiesProvider;
      m_LookupService = lookupService;
    }

    /// <summary>
    /// Creates the client on first access through the factory and returns the cached one after
    /// that.
    /// </summary>
    private ICdsDeclarationServiceClient CdsDeclarationServiceClient
    {
      get { return m_CdsDeclarationServiceClient ?? (m_CdsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>()); }
    }

    private IJobServiceClient JobServiceClient
    {
      get { return m_JobServiceClient ?? (m_JobServiceClient = m_ServiceClientFactory.GetServiceClient<IJobServiceClient>()); }
    }

    public bool CanSearchString(string searchString)
    {
      // Accepts 1 to 22 uppercase letters or digits only, so "AB12" matches while "ab12", an empty
      // string or a 23-character string do not.
      return Regex.IsMatch(searchString, "^[A-Z0-9]{1,22}$");
    }

    public IEnumerable<ISearchProviderResult> Search(string searchString)
    {
      var result = new List<ISearchProviderResult>();
      Logger.Debug(x => x.Message("About to invoke CDS Declaration service to get safety and security declaration with MRN: [{0}]", searchString));
      // The null test comes first, so the regex check is never run on null, and a rejected string
      // gives an empty list rather than an exception.
      if (searchString == null || !CanSearchString(searchString))
      {
        return result;
      }
      try
      {
        // The already validated string is placed inside quotes in the query text, and if several
        // declarations match, only the first is used.
        var safetyAndSecurityDeclarationInformation = CdsDeclarationServiceClient
            .GetSafetyAndSecurityDeclarations(new SequoiaQuery(string.Format("MovementReferenceNumber = '{0}'", searchString)))
            .FirstOrDefault();

        if (safetyAndSecurityDeclarationInformation == null)
        {
          Logger.Debug(x => x.Message("No matching safety and security declaration was located with MRN: [{0}] ", searchString));
          return result;
        }

        Logger.Debug(x => x.Message("About to invoke Job service to get job identifier linked with safety and security declaration with MRN: [{0}]", searchString));
        // Wraps the declaration's id as a typed entity identifier so the job service can find the
        // job it is linked to.
        var jobHeaderIdentifier = JobServiceClient.GetJobLinkedWithSafetyAndSecurityDeclaration(m_DomainEntitiesProvider.MakeEntityIdentifier<Common.Domain.Entities.Cds.SafetyAndSecurity.ISafetyAndSecurityDeclaration>(safetyAndSecurityDeclarationInformation.SafetyAndSecurityDeclarationId));
        // A declaration without a linked job, or a job id that returns no job, still produces the
        // declaration result below.
        if (jobHeaderIdentifier != null)
        {
          Logger.Debug(x => x.Message("About to invoke Job service to get job with JobHeaderID: [{0}]", jobHeaderIdentifier.Id));
          var jobResult = JobServiceClient.GetJob(jobHeaderIdentifier.Id, m_DomainEntitiesProvider);
          if (jobResult != null)
          {
            SafetyAndSecurityDeclarationSearchProviderResult jobHeaderResult = m_UnityContainer.Resolve<SafetyAndSecurityDeclarationSearchProviderResult>();

            jobHeaderResult.Reference = jobResult.JobReference;
            jobHeaderResult.Description = "Job";
            jobHeaderResult.Comments = string.Empty;
            jobHeaderResult.JobIdentifier = jobHeaderIdentifier;

            result.Add(jobHeaderResult);
          }
        }

        // Added after the job entry, so when a job exists it is listed first and the declaration
        // second.
        SafetyAndSecurityDeclarationSearchProviderResult searchProviderResult = m_UnityContainer.Resolve<SafetyAndSecurityDeclarationSearchProviderResult>();
        searchProviderResult.LocalReferenceNumber = safetyAndSecurityDeclarationInformation.LocalReferenceNumber;
        // The local reference number serves as both the shown reference and its own field.
        searchProviderResult.Reference = safetyAndSecurityDeclarationInformation.LocalReferenceNumber;
        searchProviderResult.Description = "Entry Summary Declaration (S&SGB)";
        // The declaration's status code is used as the lookup key, and the matched status
        // description becomes the result's comments.
        var safetyAndSecurityStatusLookup = m_LookupService.GetSingleLookup<ISafetyAndSecurityDeclarationStatusLookup>(String.Format("Code = {0}", safetyAndSecurityDeclarationInformation.StatusCode));
        searchProviderResult.Comments = safetyAndSecurityStatusLookup.Description;
        result.Add(searchProviderResult);
      }
      catch (Exception e)
      {
        Logger.Error(x => x.Message("Unexpected error occurred while fetching search results for Safety And Security declaration with MRN: [{0}]. See error logs", searchString).Exception(e));
        // Rethrowing after logging keeps the original stack trace, and the caller gets no partial
        // results.
        throw;
      }
      return result;
    }
  }
}
