/*
 * Builds the job part of an archive in two phases on one IDatabase supplied by the caller.
 * GetHierarchyForJobs first folds the rows of one multi-mapped query into a single JobDataPoco per
 * job, holding only declaration ids. It then loads, per job, the full declaration hierarchies,
 * plus the CDS and CDS offline-import declarations reached through non-deleted job task statuses.
 * It also loads job costing and the documents of the job and its costing header. The two CDS paths
 * build DeclarationDataPoco entries of Type "Declaration" whose UCR comes from
 * GetFormattedCdsDeclarationUcr.
 */
using CYRETIX.Archiving.DataProvider.Contracts;
using CYRETIX.Archiving.SequoiaDataProvider.Pocos;
using CYRETIX.Archiving.ServiceModel.Types;
using CYRETIX.Common.Logging;
using Omu.ValueInjecter;
using PetaPoco;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace CYRETIX.Archiving.SequoiaDataProvider
{
    public partial class DataProvider : ISequoiaDataProvider
    {
        #region Private functions

        /// <summary>
        /// Gets the archived job hierarchy information for all of the supplied jobs
        /// </summary>
        /// <param name="database">Database connection to make use of</param>
        /// <param name="jobIds">Collection of archives job identifiers (they must be submitted to Sequoia for processing)</param>
        /// <returns>Collection of <see cref="JobDataPoco"/> instances</returns>
        private IList<JobDataPoco> GetHierarchyForJobs(IDatabase database, IList<System.Guid> jobIds)
        {
            Logger.Debug(x => x.Message("About to invoke database to fetch job details for [{0}] JobHeaderID(s)", jobIds.Count));
            // Fetch maps each row's columns onto the three POCO types in the order of its type
            // arguments, so the query must return job, external reference and declaration columns
            // in that order.
            var query = Queries.GetHierarchyForJobsQuery(jobIds);
            // Filled as a side effect of the row callback; the list Fetch itself returns is
            // ignored.
            var jobs = new List<JobDataPoco>();

            database.Fetch<Pocos.JobHeaderSummaryPoco, Pocos.ExternalJobReferencePoco, Pocos.DeclarationSummaryPoco, Pocos.JobHeaderSummaryPoco>
                (
                    (j, e, d) =>
                    {
                        // A job spans several rows, one per combination of its external references
                        // and declarations, so rows are merged onto the entry already created for
                        // the same JobHeaderId.
                        var job = jobs.FirstOrDefault(x => x.JobHeaderId.Value == j.JobHeaderId);

                        if (job == null)
                        {
                            // InjectFrom copies matching properties; the lines that follow then
                            // set the key, creation date and display fields explicitly.
                            job = (JobDataPoco)new JobDataPoco().InjectFrom(j);
                            job.JobHeaderId = j.JobHeaderId;
                            job.CreatedOn = j.CreatedOn;
                            job.Customer = FormatAccountNameAndShortCode(j.CustomerShortCode, j.CustomerName);
                            job.Consignor = FormatAccountNameAndShortCode(j.ConsignorShortCode, j.ConsignorName);
                            job.Consignee = FormatAccountNameAndShortCode(j.ConsigneeShortCode, j.ConsigneeName);
                            job.Origin = FormatPortCode(j.OriginCode, j.OriginIataPortCode, j.OriginName, j.JobType);
                            job.Destination = FormatPortCode(j.DestinationCode, j.DestinationIataPortCode, j.DestinationName, j.JobType);
                            // Both lists start empty so that rows merged later can append without
                            // null checks.
                            job.ExternalReferences = new List<string>();
                            job.Declarations = new List<DeclarationDataPoco>();

                            jobs.Add(job);
                        }

                        // A row may carry no external reference or declaration, so both parts are
                        // checked for null before use.
                        if (e != null && !string.IsNullOrEmpty(e.ExternalJobReference))
                        {
                            // For example, code "X" and reference "42" give "X: 42". The Contains
                            // check keeps a reference that repeats on several rows from being
                            // added twice.
                            var externalReference = string.Format("{0}: {1}", e.ExternalJobReferenceCode, e.ExternalJobReference);
                            if (!job.ExternalReferences.Contains(externalReference)) job.ExternalReferences.Add(externalReference);
                        }

                        if (d != null && job.Declarations.All(x => x.DeclarationId != d.DeclarationId))
                        {
                            // Only the id is kept here; the second phase below swaps these stubs
                            // for the full declarations.
                            job.Declarations.Add(new DeclarationDataPoco { DeclarationId = d.DeclarationId });
                        }

                        return j;
                    }, query
                );

        // Runs after every row has been folded, so each job's declaration id list is complete
        // before its declarations are loaded.
        foreach (var job in jobs)
        {
            // Collects full declarations that replace the id-only stubs in job.Declarations.
            List<DeclarationDataPoco> declarations = new List<DeclarationDataPoco>();

            if (job.Declarations != null)
            {
                Logger.Debug(x => x.Message("Job with JobID: [{0}] contains [{1}] Declaration(s).", job.JobHeaderId, job.Declarations.Count));

                // Stubs without a DeclarationId are dropped before the ids are passed on.
                declarations.AddRange(GetHierarchyForDeclarations(database, job.Declarations
                                                                                   .Where(x => x.DeclarationId.HasValue)
                                                                                   .Select(x => x.DeclarationId.Value)));
            }

            // The CDS declarations, the costing lookup and the documents all need the job id.
            if (job.JobHeaderId.HasValue)
            {
                // CDS and offline-import declarations are appended after the ordinary ones.
                declarations.AddRange(GetCdsDeclarationsAssociatedToJob(database, job.JobHeaderId.Value));

                job.Declarations = declarations;

                // The documents of the job and of its costing header are fetched in one call. For
                // example, job J with costing header C gives [J, C], and a job without costing
                // gives [J] alone.
                IList<System.Guid> relatedJobIds                = new List<System.Guid>{job.JobHeaderId.Value};
                Logger.Debug(x => x.Message("Attempting to retrieve JobCosting information for JobID: [{0}]", job.JobHeaderId));
                // A null result means the job has no costing, so JobCosting stays unset and only
                // the job's own id is used for documents.
                var                jobCostingSummaryPoco        = GetJobCostingInformation(database, job.JobHeaderId.Value);

                if (jobCostingSummaryPoco != null)
                {
                    Logger.Debug(x => x.Message("Job Costing data found."));
                    job.JobCosting             = new JobCostingDataPoco
                                                 {
                                                     InvoiceNumbers = jobCostingSummaryPoco.InvoiceNumbers
                                                 };

                    relatedJobIds.Add(jobCostingSummaryPoco.JobCostingHeaderId);
                }

                Logger.Debug(x => x.Message("About to retrieve Documents associated with JobID: [{0}]", job.JobHeaderId));
                job.Documents = GetAssociatedDocuments(database, relatedJobIds);
            }
        }

        return jobs;
    }

    /// <summary>
    /// Joins the CDS and offline-import declarations linked to one job. Each hierarchy query runs
    /// only when ids were found, so a job with neither costs just the two id queries.
    /// </summary>
    private IList<DeclarationDataPoco> GetCdsDeclarationsAssociatedToJob(IDatabase database, System.Guid jobHeaderId)
    {
        var associatedDeclarations = new List<DeclarationDataPoco>();

        IList<System.Guid> associatedCdsDeclarationIds = GetCdsDeclarationIdsLinkedToJob(database, jobHeaderId);

        if (associatedCdsDeclarationIds.Any())
        {
            associatedDeclarations.AddRange(GetHierarchyForCdsDeclarations(database, associatedCdsDeclarationIds));
        }

        IList<System.Guid> associatedCdsOliDeclarationIds = GetCdsOliDeclarationIdsLinkedToJob(database, jobHeaderId);

        if (associatedCdsOliDeclarationIds.Any()) associatedDeclarations.AddRange(GetHierarchyForCdsOliDeclarations(database, associatedCdsOliDeclarationIds));

        return associatedDeclarations;
    }

    /// <summary>
    /// Only links through non-deleted task statuses count. CDS declarations whose
    /// DeclarationStatusID equals m_CancelledCdsDeclarationStatusId are left out.
    /// </summary>
    private IList<System.Guid> GetCdsDeclarationIdsLinkedToJob(IDatabase database, System.Guid? jobHeaderId)
    {
        var sql = Sql.Builder.Select("[CdsDeclarationID]")
                     .From("[Job].[JobTaskStatusCdsDeclaration] [JTSCD]")
                     .InnerJoin("[Job].[JobTaskStatus] [JTS]")
                     .On("[JTS].[JobTaskStatusID] = [JTSCD].[JobTaskStatusID]")
                     .InnerJoin("[Cds].[CdsDeclaration] [CD]")
                     .On("[CD].[DeclarationID] = [JTSCD].[CdsDeclarationID]")
                     .Where("[JTS].[JobHeaderID] = @0 AND [JTS].[IsDeleted] = @1 AND [CD].[DeclarationStatusID] <> @2", jobHeaderId, false, m_CancelledCdsDeclarationStatusId);

        Logger.Debug(x => x.Message("About to query database to retrieve IDs of CDS Declarations associated to JobHeaderID: [{0}]", jobHeaderId));

        // A declaration linked through several task statuses comes back once per link.
        // GetHierarchyForCdsDeclarations removes these duplicates.
        return database.Fetch<System.Guid>(sql);
    }

    /// <summary>
    /// PetaPoco expands the enumerable argument into one parameter per id for the IN list.
    /// </summary>
    private IList<DeclarationDataPoco> GetHierarchyForCdsDeclarations(IDatabase database, IEnumerable<System.Guid> cdsDeclarationIds)
    {
        var sql = Sql.Builder.Select("[CD].*, [CIDT].*")
                     .From("[Cds].[CdsDeclaration] [CD]")
                     .InnerJoin("[Cds].[CdsInternalDeclarationType] [CIDT]")
                     .On("[CIDT].[InternalDeclarationTypeID] = [CD].[InternalDeclarationTypeID]")
                     .Where("[CD].[DeclarationID] in (@0)", cdsDeclarationIds);

        var declarations = new List<DeclarationDataPoco>();

        Logger.Debug(x => x.Message("About to invoke database to fetch CDS declaration details for [{0}] Declaration(s)", cdsDeclarationIds.Count()));

        // Each row pairs a CDS declaration with its internal declaration type. Mode comes from
        // that type's Code.
        database.Fetch<CdsDeclarationPoco, CdsInternalDeclarationTypePoco, CdsDeclarationPoco>((d, t) =>
                                                                                               {
                                                                                                   // A declaration already built is skipped, so each
                                                                                                   // DeclarationID yields exactly one entry even if the
                                                                                                   // query returns it more than once.
                                                                                                   var declaration = declarations.FirstOrDefault(x => x.CdsDeclarationId.Value == d.DeclarationId);

                                                                                                   if (declaration != null)
                                                                                                   {
                                                                                                       return d;
                                                                                                   }

                                                                                                   declaration = new DeclarationDataPoco
                                                                                                                 {
                                                                                                                     CdsDeclarationId           = d.DeclarationId,
                                                                                                                     Type                       = "Declaration",
                                                                                                                     Mode                       = t.Code,
                                                                                                                     DeclarationUcr             = GetFormattedCdsDeclarationUcr(d.DeclarationUcr, d.DeclarationUcrPartNumber),
                                                                                                                     LocalReferenceNumber       = d.LocalReferenceNumber,
                                                                                                                     MovementReferenceNumber    = d.MovementReferenceNumber
                                                                                                                 };

                                                                                                   declarations.Add(declaration);

                                                                                                   return d;
                                                                                               }, sql);

        // Each declaration's documents are fetched with a separate query, so n declarations cost n
        // document queries.
        foreach (var declarationDataPoco in declarations)
        {
            Logger.Debug(x => x.Message("About to fetch documents associated to CDS DeclarationID: [{0}]", declarationDataPoco.CdsDeclarationId));
            declarationDataPoco.Documents = GetAssociatedDocuments(database, new List<System.Guid>{declarationDataPoco.CdsDeclarationId.Value});
        }

        return declarations;
    }

    /// <summary>
    /// For example, "ABC" with part "1" gives "ABC / 1". A null or empty part returns
    /// declarationUcr unchanged, even when that is null.
    /// </summary>
    private string GetFormattedCdsDeclarationUcr(string declarationUcr, string declarationUcrPart)
    {
        if (string.IsNullOrEmpty(declarationUcrPart))
        {
            return declarationUcr;
        }

        return string.Format(CultureInfo.CurrentCulture, "{0} / {1}", declarationUcr, declarationUcrPart);
    }

    /// <summary>
    /// Mode is taken from the declaration's own DeclarationType, with no type-table join. CreatedOn
    /// is copied, and unlike the CDS path no documents are loaded.
    /// </summary>
    private IEnumerable<DeclarationDataPoco> GetHierarchyForCdsOliDeclarations(IDatabase database, IList<System.Guid> associatedCdsOliDeclarationIds)
    {
        Logger.Debug(x => x.Message("About to invoke database to fetch CDS OLI declaration details for [{0}] Declaration(s)", associatedCdsOliDeclarationIds.Count));

        // SELECT * returns every column, so CdsOfflineImportDeclarationPoco must be able to map
        // the table's columns.
        var sql = Sql.Builder.Select("*")
                     .From("[Cds].[CdsOfflineImportDeclaration]")
                     .Where("[CdsOfflineImportDeclarationID] in (@0)", associatedCdsOliDeclarationIds);

        IList<DeclarationDataPoco> declarations = new List<DeclarationDataPoco>();
        foreach (var deletedDeclaration in database.Fetch<CdsOfflineImportDeclarationPoco>(sql))
        {
            var declaration = new DeclarationDataPoco
                              {
                                  CdsOfflineImportDeclarationId = deletedDeclaration.CdsOfflineImportDeclarationId,
                                  Type                          = "Declaration",
                                  Mode                          = deletedDeclaration.DeclarationType,
                                  DeclarationUcr                = GetFormattedCdsDeclarationUcr(deletedDeclaration.UniqueConsignmentReference,
                                                                                                deletedDeclaration.UniqueConsignmentReferencePart),
                                  LocalReferenceNumber          = deletedDeclaration.LocalReferenceNumber,
                                  MovementReferenceNumber       = deletedDeclaration.MovementReferenceNumber,
                                  CreatedOn                     = deletedDeclaration.CreatedOn
                              };

            declarations.Add(declaration);
        }

        return declarations;
    }

    /// <summary>
    /// Unlike the CDS id query, this one filters only on non-deleted task statuses, with no join to
    /// the declaration table and no status check.
    /// </summary>
    private List<System.Guid> GetCdsOliDeclarationIdsLinkedToJob(IDatabase database, System.Guid jobHeaderId)
    {
        var sql = Sql.Builder.Select("[CdsOfflineImportDeclarationID]")
                     .From("[Job].[JobTaskStatusCdsOfflineImport] [JTSCOI]")
                     .InnerJoin("[Job].[JobTaskStatus] [JTS]")
                     .On("[JTS].[JobTaskStatusID] = [JTSCOI].[JobTaskStatusID]")
                     .Where("[JTS].[JobHeaderID] = @0 AND [JTS].[IsDeleted] = @1", jobHeaderId, false);

        Logger.Debug(x => x.Message("About to query database to retrieve IDs of CDS OLI Declarations associated to JobHeaderID: [{0}]", jobHeaderId));

        // Duplicate ids are possible here too. The IN query that consumes them still returns each
        // declaration row once.
        return database.Fetch<System.Guid>(sql);
    }

    #endregion
}
}
