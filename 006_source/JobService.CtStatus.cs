/*
 * Answers which community transit status is the most prohibitive across a set of jobs. Each job's
 * status id is fetched, ranked by a fixed precedence table, and the top one is loaded as a lookup
 * and returned as a DTO. An empty or missing job list, or jobs that have no status, yield an empty
 * response.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.LookupService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.LookupService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using System.ServiceModel;
using CYRETIX.Sequoia.Common.Domain.Events;

#endregion

namespace CYRETIX.Sequoia.JobService
{
  public partial class JobService : IJobService
  {
    #region IJobService Members

    /// <summary>
    /// Gt the most  prohibitive CT status based in the list of job ids.
    /// </summary>
    public GetMostProhibitiveCtStatusResponse GetMostProhibitiveCtStatus(GetMostProhibitiveCtStatusRequest request)
    {
      if (request.JobIdentifiers == null || !request.JobIdentifiers.Any())
        return new GetMostProhibitiveCtStatusResponse();

      // Each DTO is mapped to a domain identifier first; only the Id of each is used afterwards.
      var jobIdentifiers = request.JobIdentifiers.Select(x => EntityIdentifierDtoMapper.ToDomain(x, m_DomainEntitiesProvider)).ToList();

      Logger.Debug(x => x.Message(String.Format("Received a request to get most prohibitive CT Status for jobs {0}", String.Join(", ", jobIdentifiers.Select(y => y.Id)))));

      var ctStatusIdentifiers = new List<Guid>();

      //get the CTStatusIds
      foreach (IEntityIdentifier jobIdentifier in jobIdentifiers)
        ctStatusIdentifiers.Add(m_JobDataProvider.GetJobCtStatus(jobIdentifier.Id));

      // A higher number means more prohibitive. Every non-empty status id returned for a job must
      // be one of these seven keys, because the indexer below throws KeyNotFoundException for any
      // other.
      var precedences = new Dictionary<Guid, int>
        { {new Guid("875f02dd-9578-4695-88f6-9e3f00982a3d"), 0},
          {new Guid("2bcb7d00-5fce-4b4c-8e28-9e3f009859fc"), 1},
          {new Guid("34ce8fa1-6db2-4787-bf92-9e3f0098bb58"), 2},
          {new Guid("1dd46c34-05a8-41c8-ab80-9e3f0098aca4"), 3},
          {new Guid("9e29d743-0270-45c9-bbbe-9e3f00988a90"), 4},
          {new Guid("30e2fa51-2d05-4f80-98e7-9e3f00987977"), 5},
          {new Guid("a0c8a13a-bc67-4b3c-9826-9e3f00989a9d"), 6}
        };

      // Empty ids (jobs with no status) are dropped before ranking. For example, statuses ranked
      // 2, 5 and 2 give the one ranked 5. With equal ranks the first in job order is kept, as
      // OrderByDescending is stable. If nothing is left, FirstOrDefault returns Guid.Empty.
      Guid ctStatusMostProhibitiveId = ctStatusIdentifiers
        .Where(ctStatusId => ctStatusId != Guid.Empty)
        .Select(
          ctStatusId =>
          new
            {
              CtId = ctStatusId,
              CtP = precedences[ctStatusId]
            }).OrderByDescending(x => x.CtP)
        .Select(x => x.CtId)
        .FirstOrDefault();

      if (ctStatusMostProhibitiveId == Guid.Empty)
        return new GetMostProhibitiveCtStatusResponse();

      // The lookup is fetched by a filter string formatted with the chosen id.
      ICommunityTransitLookup ctMostProhibitive = m_LookupService.GetSingleLookup<ICommunityTransitLookup>(
        "Id = '{0}'", ctStatusMostProhibitiveId);

      return new GetMostProhibitiveCtStatusResponse
        {
          CommunityTransitLookup = CommunityTransitLookupDtoMapper.ToDto(ctMostProhibitive)
        };
    }

    #endregion IJobService Members
  }
}
