/*
 * Answers quick reference searches for jobs. CanSearchString screens the text first, then Search
 * looks up non-deleted job headers by the trimmed reference and yields one
 * JobReferenceSearchResult per match, each resolved from the Unity container so it receives its
 * own dependencies.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using Microsoft.Practices.Unity;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.Client.Job.SearchProviders
{
    internal class JobReferenceSearchProvider : IReferenceSearchProvider
    {
        protected IUnityContainer Container { get; set; }
        protected IPersistenceController PersistenceController { get; set; }

        public JobReferenceSearchProvider(IPersistenceControllerService persistenceControllerService, IUnityContainer container)
        {
            // The shared persistence controller is taken once and used for every search.
            PersistenceController = persistenceControllerService.GetSharedPersistenceController();
            Container = container;
        }

        public bool CanSearchString(string searchString)
        {
            if (string.IsNullOrEmpty(searchString)) return false;
            // Accepts 1 to 18 characters: an 18-character string passes, a 19-character one is
            // rejected. The check is made before trimming, so surrounding spaces count toward the
            // limit.
            return searchString.Length < 19;
        }

        public IEnumerable<ISearchProviderResult> Search(string searchString)
        {
            // Search is an iterator, so the query runs only when the caller enumerates the
            // results.
            var query = JobHeaderQueries.GetJobByReference(searchString.Trim());
            // Adds a clause so that jobs flagged IsDeleted are not returned.
            query.AddClause(JobHeaderDataRow.IsDeletedEntityColumn, FensaFen.Persistence.EntityQueryOp.EQ, false);
            // Fetches with the DataSourceOnly strategy.
            var jobs = PersistenceController.FetchEntities<JobHeader>(query, FensaFen.Persistence.QueryStrategy.DataSourceOnly);
            foreach (var job in jobs)
            {
                // Each result is resolved from the container so it gets its own region manager and
                // container.
                var result = Container.Resolve<JobReferenceSearchResult>();
                result.Reference = job.JobReference;
                result.Description = "Job";
                result.Comments = string.Empty;
                result.Job = job;
                yield return result;
            }
        }
    }
}
