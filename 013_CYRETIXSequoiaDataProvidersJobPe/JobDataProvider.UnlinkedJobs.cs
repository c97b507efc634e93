/*
 * Reads job and declaration rows from database views through PetaPoco and maps each row into
 * data-contract objects for callers. Two methods turn a Sequoia query into a SQL WHERE clause with
 * m_SequoiaQueryToSqlGenerator and pass the clause text through GetSanitisedWhereClause. One of
 * those fetches every match, and the other fetches a single page. Every public method gets its own
 * database from m_DatabaseProvider and disposes it before returning. Three of them log errors and
 * rethrow with throw;, so callers receive the original exception and stack trace.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.ExtensionMethods;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.Job.PetaPoco.Domain;
using CYRETIX.Common.DataAccess.PetaPoco;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Job.PetaPoco
{
    public partial class JobDataProvider : IJobDataProvider
    {
        /// <summary>
        /// Returns one FrontierTypeAssociatedToJobData per view row whose JobHeaderID equals
        /// jobHeaderId, copying the job header ID, declaration ID and the IsCds and IsChief flags.
        /// </summary>
        public IList<IFrontierTypeAssociatedToJobData> GetFrontierTypeDeclarationsAssociatedToJob(Guid jobHeaderId)
        {
            using (var database = m_DatabaseProvider.GetDatabase())
            {
                try
                {
                    //Fetch records
                    m_Logger.Debug(fluentLoggingMessage => fluentLoggingMessage.Message("Request to Get frontier declaration types from associated job with Job header ID: [{0}]", jobHeaderId));
                    // PetaPoco builds the SELECT from the POCO's mapping and appends this
                    // fragment, binding jobHeaderId to @0 as a SQL parameter rather than splicing
                    // it into the text.
                    var viewPocos = database.Fetch<AssociatedFrontierDeclarationTypesViewPoco>("WHERE [JobHeaderID] = @0", jobHeaderId);

                    //Map records
                    if (viewPocos == null)
                    {
                        Logger.Debug(fluentLoggingMessage => fluentLoggingMessage.Message("No matching associated declarations matching JobHeader ID: [{0}]", jobHeaderId));
                        // A null result becomes an empty list, so callers never have to null-check
                        // the return value.
                        return new List<IFrontierTypeAssociatedToJobData>();
                    }
                    Logger.Debug(fluentLoggingMessage => fluentLoggingMessage.Message("Found {0} matching JobHeader ID: [{1}]", viewPocos.Count, jobHeaderId));
                    var dataTypeList = new List<IFrontierTypeAssociatedToJobData>();
                    foreach (var viewPoco in viewPocos)
                    {
                        IFrontierTypeAssociatedToJobData unassignedChiefDeclarations = new FrontierTypeAssociatedToJobData();
                        unassignedChiefDeclarations.JobHeaderId = viewPoco.JobHeaderId;
                        unassignedChiefDeclarations.DeclarationId = viewPoco.DeclarationId;
                        unassignedChiefDeclarations.IsCds = viewPoco.IsCds;
                        unassignedChiefDeclarations.IsChief = viewPoco.IsChief;
                        dataTypeList.Add(unassignedChiefDeclarations);
                    }
                    return dataTypeList;
                }
                catch (Exception ex)
                {
                    // The using block still disposes the database after the rethrow.
                    m_Logger.Error(_ => _.Message("Error while getting declarations associated to job data").Exception(ex));
                    throw;
                }
            }
        }

        /// <summary>
        /// Fetches every row of [Job].[UnassignedDeclarationsView] that matches the WHERE clause
        /// generated from sequoiaQuery, with no paging, and maps each row into a new
        /// UnassignedChiefDeclarationsData.
        /// </summary>
        public IList<IUnassignedChiefDeclarationData> GetUnassignedChiefDeclarations(ISequoiaQuery sequoiaQuery)
        {
            try
            {
                Logger.Debug(x => x.Message("Getting unassigned Chief declaration records matching Sequoia query [{0}]", sequoiaQuery.ToString()));

                // The generator returns both clause text and Parameters, and they must be passed
                // together so the placeholders in the clause line up with their values.
                var output = m_SequoiaQueryToSqlGenerator.GetWhereClause(sequoiaQuery);

                // Only the clause text is sanitised; output.Parameters is passed on as produced.
                string sanitisedWhereClause = GetSanitisedWhereClause(output.WhereClause);

                //Fetch records
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    Logger.Debug(x => x.Message("About to invoke database to query UnassignedDeclarationsView"));
                    // The global:: prefix is needed because, inside a namespace ending in
                    // PetaPoco, a bare PetaPoco.Sql would be looked up in this project's own
                    // namespace first.
                    var sql = global::PetaPoco.Sql.Builder
                        .Select("*")
                        .From("[Job].[UnassignedDeclarationsView]")
                        .Where(sanitisedWhereClause, output.Parameters);
                    var unassignedChiefDeclarationsViewPocos = database.Fetch<UnassignedDeclarationsViewPoco>(sql);

                    //Map records
                    if (unassignedChiefDeclarationsViewPocos == null)
                    {
                        Logger.Debug(x => x.Message("No unassigned Chief declarations found in view"));
                        return new List<IUnassignedChiefDeclarationData>();
                    }
                    Logger.Debug(x => x.Message("{0} unassigned declarations returned from Unassigned Chief Declarations database view", unassignedChiefDeclarationsViewPocos.Count));
                    IList<IUnassignedChiefDeclarationData> dataTypeList = new List<IUnassignedChiefDeclarationData>();
                    foreach (var viewPoco in unassignedChiefDeclarationsViewPocos)
                    {
                        IUnassignedChiefDeclarationData unassignedChiefDeclarations = new UnassignedChiefDeclarationsData();
                        // The helper fills the new object in place from the view row.
                        MapUnassignedChiefDeclarationPocoToEquivalentDataObject(unassignedChiefDeclarations, viewPoco);
                        dataTypeList.Add(unassignedChiefDeclarations);
                    }
                    return dataTypeList;
                }
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected error occurred fetching Unassigned Chief Declarations. See error logs").Exception(e));
                throw;
            }
        }
		
		/// <summary>
		/// Returns one page of [Job].[UnassignedJobsByShipmentView] rows matching sequoiaQuery,
		/// sized by the DefaultUnassignedJobsByShipmentPageSize application setting, together with
		/// a flag saying whether this is the last page.
		/// </summary>
		public IFindJobsNotLinkedToShipmentData FindJobsNotLinkedToShipment(ISequoiaQuery sequoiaQuery, int pageNumber)
        {
            try
            {
                Logger.Debug(x => x.Message("Getting jobs not linked to a shipment matching Sequoia query [{0}]", sequoiaQuery.ToJsonString(true)));

                var output = m_SequoiaQueryToSqlGenerator.GetWhereClause(sequoiaQuery);

                var resultPerPage = CYRETIX.Sequoia.DataProviders.Job.PetaPoco.Properties.Settings.Default.DefaultUnassignedJobsByShipmentPageSize;

                string sanitisedWhereClause = GetSanitisedWhereClause(output.WhereClause);

                // The same view name and sanitised clause feed the paging query, so the filter
                // matches the one applied in GetUnassignedChiefDeclarations.
                var sql = BuildDynamicPaginationQuery(sanitisedWhereClause, output.Parameters, "[Job].[UnassignedJobsByShipmentView]");

                Page<UnassignedJobsByShipmentViewPoco> pageData;

                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    using (database.Enlist())
                    {
                        // PetaPoco's Page takes long arguments and runs a count query alongside
                        // the page query, which is what fills TotalPages.
                        pageData = database.Page<UnassignedJobsByShipmentViewPoco>(Convert.ToInt64(pageNumber), Convert.ToInt64(resultPerPage), sql);
                    }
                }

                // Say 45 rows match and the page size is 20: TotalPages is 3, so pages 1 and 2
                // report IsLastPage false and page 3 or higher reports true. When nothing matches,
                // TotalPages is 0, so even page 1 reports true.
                return new FindJobsNotLinkedToShipmentData
                {
                    IsLastPage = pageData.TotalPages <= pageNumber,
                    JobsNotLinkedToShipment = MapUnassignedJobsPocoToData(pageData.Items)
                };
            }
            catch (Exception e)
            {
                // Only the class name goes into the message; the exception itself is attached for
                // the error log.
                Logger.Error(x => x.Message("An unexpected error occurred in [{0}]. See error logs", "JobDataProvider").Exception(e));
                throw;
            }
        }

        /// <summary>
        /// Returns every row of the safety and security view with no filter or paging, so result
        /// size grows with the view.
        /// </summary>
        public IList<IJobNotAssociatedWithSafetyAndSecurityDeclarationData> GetJobsNotAssociatedWithSafetyAndSecurityDeclarations()
        {
            using (var database = m_DatabaseProvider.GetDatabase())
            {
                using (database.Enlist())
                {
                    var sql = "SELECT * FROM [Job].[UnassignedJobsBySafetyAndSecurityDeclarationView]";

                    // The generic ToList types the list by the interface, matching the return type
                    // without a separate Cast.
                    return database.Fetch<JobNotAssociatedWithSafetyAndSecurityDeclarationPoco>(sql).Select(x => new JobNotAssociatedWithSafetyAndSecurityDeclarationData
                    {
                        JobHeaderId = x.JobHeaderId,
                        JobReference = x.JobReference,
                        Customer = x.Customer,
                        Consignee = x.Consignee,
                        Consignor = x.Consignor,
                        Packages = x.Packages,
                        Origin = x.Origin,
                        Destination = x.Destination
                    }).ToList<IJobNotAssociatedWithSafetyAndSecurityDeclarationData>();
                }
            }
        }

        private IList<IJobNotLinkedToShipmentData> MapUnassignedJobsPocoToData(List<UnassignedJobsByShipmentViewPoco> from)
        {
            return (from unassignedJobsByShipmentViewPoco in @from
                   select new JobNotLinkedToShipmentData
                   {
                       // Fields copy across by name, except CtStatus, which feeds
                       // CommunityTransitStatus.
                       Consignee = unassignedJobsByShipmentViewPoco.Consignee,
                       Consignor = unassignedJobsByShipmentViewPoco.Consignor,
                       Customer = unassignedJobsByShipmentViewPoco.Customer,
                       Destination = unassignedJobsByShipmentViewPoco.Destination,
                       JobHeaderId = unassignedJobsByShipmentViewPoco.JobHeaderId,
                       JobReference = unassignedJobsByShipmentViewPoco.JobReference,
                       Origin = unassignedJobsByShipmentViewPoco.Origin,
                       Packages = unassignedJobsByShipmentViewPoco.Packages,
                       GoodsDescription = unassignedJobsByShipmentViewPoco.GoodsDescription,
                       CommunityTransitStatus = unassignedJobsByShipmentViewPoco.CtStatus
                   }).Cast<IJobNotLinkedToShipmentData>().ToList();


        }
    }
}
