/*
 * Pages through a database view of jobs that are not linked to an agent inventory, and holds the
 * helpers and property-bag types that the job data provider uses to build queries and return
 * results. FindJobsNotLinkedToAgentInventory asks m_SequoiaQueryToSqlGenerator for a where clause
 * and its parameters, strips a leading "Where" keyword, and builds a PetaPoco Sql select ordered
 * by JobReference. It then runs one page of that query through a database from m_DatabaseProvider,
 * inside the scope returned by Enlist, and copies each row into a data object with ValueInjecter.
 * The other helpers cover keyset-style date filters, parameter arrays, chunked fetches of report
 * rows by id, and field-by-field copying of declaration rows. The nested internal classes are
 * plain get/set holders implementing the contract interfaces handed back to callers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.Job.PetaPoco.Domain;
using CYRETIX.Sequoia.DataProviders.Job.PetaPoco.Properties;
using Omu.ValueInjecter;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Job.PetaPoco
{
    //Fully described by interface
    // ReSharper disable InheritdocConsiderUsage
    public partial class JobDataProvider : IJobDataProvider
    {
        /// <summary>
        /// One static logger is shared by every instance and is keyed to the declaring type, found
        /// by reflection on the field initialiser's method.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Returns one page of matching jobs plus a last-page flag. pageNumber is passed straight
        /// to PetaPoco's Page, which counts pages from 1. Any exception is logged and rethrown
        /// unchanged.
        /// </summary>
        public IFindJobsNotLinkedToAgentInventoryData FindJobsNotLinkedToAgentInventory(ISequoiaQuery sequoiaQuery, int pageNumber)
        {
            try
            {
                // The message is built inside a lambda, so ToString on the query is only evaluated
                // when the logger actually formats the debug entry.
                Logger.Debug(x => x.Message("Getting jobs not linked to agent inventory matching Sequoia query [{0}]", sequoiaQuery.ToString()));

                var sqlWhereClause = m_SequoiaQueryToSqlGenerator.GetWhereClause(sequoiaQuery);
                // Page size comes from application settings, not from the caller, so every caller
                // gets the same number of rows per page.
                var itemsPerPage = Settings.Default.DefaultUnassignedJobsByAgentInventoriesPageSize;

                // PetaPoco's Sql.Where writes its own WHERE keyword, so a clause from the
                // generator that already starts with "Where" would otherwise produce "WHERE Where
                // ...".
                var sanitisedWhereClause = GetSanitisedWhereClause(sqlWhereClause.WhereClause);
                // These parameters line up with the @n placeholders in the clause and must stay in
                // the same order.
                var queryParameters = sqlWhereClause.Parameters;

                var query = BuildDynamicPaginationQuery(sanitisedWhereClause, queryParameters,
                    "[Job].[UnassignedJobsByAgentInventoryView]");

                List<UnassignedJobByAgentInventoryViewPoco> jobsNotLinkedToAgentInventory;
                bool isLastPage;
                using (var database = m_DatabaseProvider.GetDatabase())
                {
                    using (database.Enlist())
                    {
                        // Page runs a count query and a paged query, filling Items and TotalPages.
                        var results = database.Page<UnassignedJobByAgentInventoryViewPoco>(pageNumber, itemsPerPage, query);
                        jobsNotLinkedToAgentInventory = results.Items;
                        // With 45 matching rows and 20 per page, TotalPages is 3, so page 3 gives
                        // true. Any page number past the end also gives true with an empty item
                        // list. With no rows at all, TotalPages is 0, so page 1 is reported as the
                        // last page.
                        isLastPage = results.TotalPages <= pageNumber;
                    }
                }

                return new FindJobsNotLinkedToAgentInventoryData
                {
                    JobsNotLinkedToAgentInventory = MapUnassignedJobsPocoToData(jobsNotLinkedToAgentInventory),
                    IsLastPage = isLastPage
                };
            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message(
                        "An unexpected error occurred fetching jobs not linked to agent inventory. See error logs")
                    .Exception(exception));
                // A bare throw keeps the original stack trace for callers after the error has been
                // logged.
                throw;
            }
        }

        /// <summary>
        /// Builds a new list of data objects in the same order as the rows. An empty input gives an
        /// empty list.
        /// </summary>
        private IList<IJobNotLinkedToAgentInventoryData> MapUnassignedJobsPocoToData(
            List<UnassignedJobByAgentInventoryViewPoco> UnassignedJobsByAgentInventoryViewPoco)
        {
            IList<IJobNotLinkedToAgentInventoryData> consignments = new List<IJobNotLinkedToAgentInventoryData>();

            foreach (var ObjPoco in UnassignedJobsByAgentInventoryViewPoco)
            {
                IJobNotLinkedToAgentInventoryData temp = new JobNotLinkedToAgentInventoryData();
                // InjectFrom copies each source property onto the target property with the same
                // name and type. Columns of the view that have no matching property on
                // JobNotLinkedToAgentInventoryData are ignored, and properties with no matching
                // column keep their default values.
                temp.InjectFrom(ObjPoco);
                consignments.Add(temp);
            }

            return consignments;
        }

        /// <summary>
        /// Builds SELECT * from the named view or table, adds the filter only when there is one,
        /// and always orders by JobReference, which gives pages a stable order between requests.
        /// </summary>
        private Sql BuildDynamicPaginationQuery(string sanitisedWhereClause, IEnumerable<object> sqlParameters, string databaseFixtureToQuery)
        {
            var query = Sql.Builder.Select("*")
                .From(string.Format("{0}", databaseFixtureToQuery));

            if (!string.IsNullOrEmpty(sanitisedWhereClause))
            {
                // Parameters are only read when a clause exists, so with an empty clause
                // sqlParameters is never enumerated.
                query.Where(sanitisedWhereClause, sqlParameters.ToArray());
            }

            query.OrderBy("JobReference ASC");
            return query;
        }

        private string GetSanitisedWhereClause(string whereClause)
        {
            if (string.IsNullOrEmpty(whereClause))
            {
                return string.Empty;
            }

            return whereClause.StartsWith("Where", StringComparison.CurrentCultureIgnoreCase) ? whereClause.Substring(5).TrimStart() : whereClause;
        }

        #region Nested type: UnassignedChiefDeclarationsData

        /// <summary>
        /// Holds one unassigned declaration. It is filled by
        /// MapUnassignedChiefDeclarationPocoToEquivalentDataObject rather than by name-based
        /// injection.
        /// </summary>
        internal class UnassignedChiefDeclarationsData : IUnassignedChiefDeclarationData
        {
            #region IUnassignedChiefDeclarationData Members

            public Guid DeclarationId { get; set; }
            public string DeclarationType { get; set; }
            public string ConsignorName { get; set; }
            public string ConsigneeName { get; set; }
            public string DeclarationUcr { get; set; }
            public string DeclarationUcrPartNumber { get; set; }
            public string MasterUcr { get; set; }
            public string TraderReference { get; set; }
            public DateTime CreatedOn { get; set; }
            public string CustomsStatus { get; set; }
            public string EntryRoute { get; set; }
            public int ItemCount { get; set; }

            #endregion
        }

        #endregion

        #region Nested type: ExternalJobReferenceTypeData

        /// <summary>
        /// Describes one external job reference type, with one flag per job direction and transport
        /// mode saying whether the reference is mandatory.
        /// </summary>
        internal class ExternalJobReferenceTypeData : IExternalJobReferenceTypeData
        {
            #region IExternalJobReferenceTypeData Members

            public Guid JobReferenceTypeId { get; set; }
            public string Code { get; set; }
            public string Description { get; set; }
            public bool IsUserDefined { get; set; }
            public bool MapExternalReferenceOnInventoryLink { get; set; }
            public bool MandatoryForAirImportJobs { get; set; }
            public bool MandatoryForOceanImportJobs { get; set; }
            public bool MandatoryForRoadImportJobs { get; set; }
            public bool MandatoryForAirExportJobs { get; set; }
            public bool MandatoryForOceanExportJobs { get; set; }
            public bool MandatoryForRoadExportJobs { get; set; }
            public bool MandatoryForTransitMovements { get; set; }

            #endregion
        }

        #endregion

        #region Nested type: ChargeableVolumeData

        /// <summary>
        /// Dimensions is not initialised here, so it stays null until a caller assigns it.
        /// </summary>
        internal class ChargeableVolumeData : IChargeableVolumeData
        {
            #region IChargeableVolumeData Members

            public Guid ChargeableVolumeId { get; set; }
            public Guid JobHeaderId { get; set; }
            public Guid VolumeCodeId { get; set; }
            public Guid VolumeConversionId { get; set; }
            public bool NoDimensionsAvailable { get; set; }
            public decimal TotalVolume { get; set; }
            public IList<IChargeableDimensionData> Dimensions { get; set; }

            #endregion
        }

        #endregion

        #region Nested type: ChargeableDimensionData

        internal class ChargeableDimensionData : IChargeableDimensionData
        {
            #region IChargeableDimensionData Members

            public Guid ChargeableDimensionId { get; set; }
            public Guid ChargeableVolumeId { get; set; }
            public int NumberOfPieces { get; set; }
            public decimal Length { get; set; }
            public decimal Width { get; set; }
            public decimal Height { get; set; }
            public decimal GrossWeight { get; set; }
            public Guid? PackageKindId { get; set; }
            public string Marks { get; set; }

            #endregion
        }

        #endregion

        #region Nested type: VolumeConversionData

        internal class VolumeConversionData : IVolumeConversionData
        {
            #region IVolumeConversionData Members

            public Guid VolumeConversionId { get; set; }
            public int Amount { get; set; }

            #endregion
        }

        #endregion

        #region Nested type: VolumeCodeData

        internal class VolumeCodeData : IVolumeCodeData
        {
            #region IVolumeCodeData Members

            public Guid VolumeCodeId { get; set; }
            public string Code { get; set; }
            public string Description { get; set; }
            public decimal ConversionFactor { get; set; }

            #endregion
        }

        #endregion

        #region Nested type: JobFindData

        internal class JobFindData : IJobFindData
        {
            #region IJobFindData Members

            public Guid JobHeaderId { get; set; }
            public string JobReference { get; set; }
            public string JobType { get; set; }
            public string Customer { get; set; }
            public string Consignor { get; set; }
            public string Consignee { get; set; }
            public string GoodsDescription { get; set; }
            public string Origin { get; set; }
            public string Destination { get; set; }
            public int? Packages { get; set; }
            public decimal? GrossWeight { get; set; }
            public decimal? ChargeableWeight { get; set; }
            public string ExternalJobReferences { get; set; }
            public string ExternalJobReferencesDelimited { get; set; }
            public string CreatedBy { get; set; }
            public DateTime CreatedOn { get; set; }
            public string Master { get; set; }
            public string House { get; set; }
            public string SplitReference { get; set; }
            public string ShipmentConsignor { get; set; }
            public string ShipmentConsignee { get; set; }
            public string ShipmentOrigin { get; set; }
            public string ShipmentDestination { get; set; }
            public string Carrier { get; set; }
            public string FlightVessel { get; set; }
            public DateTime? ShipmentDate { get; set; }
            public string MasterUcr { get; set; }
            public string BadgeCode { get; set; }
            public string ShipmentContainers { get; set; }
            public string SalesInvoiceNumbers { get; set; }
            public string CreditNoteNumbers { get; set; }
            public string UniqueConsignmentReference { get; set; }
            #endregion
        }

        #endregion

        #region Nested type: JobReportData

        internal class JobReportData : IJobReportData
        {
            #region IJobReportData Members

            public Guid JobHeaderId { get; set; }
            public string JobReference { get; set; }
            public string JobType { get; set; }
            public string Customer { get; set; }
            public string Consignor { get; set; }
            public string Consignee { get; set; }
            public string Origin { get; set; }
            public string Destination { get; set; }
            public string Description { get; set; }
            public int? Pieces { get; set; }
            public decimal? GrossWeight { get; set; }
            public decimal? ChargeableWeight { get; set; }
            public string ExternalJobReferences { get; set; }
            public string Master { get; set; }
            public string House { get; set; }
            public string Split { get; set; }
            public string Carrier { get; set; }
            public string FlightVessel { get; set; }
            public DateTime? ShipmentDate { get; set; }
            public string ShipmentConsignor { get; set; }
            public string ShipmentConsignee { get; set; }
            public string ShipmentOrigin { get; set; }
            public string ShipmentDestination { get; set; }
            public string ShipmentContainers { get; set; }
            public string DeclarationType { get; set; }
            public string EntryNumber { get; set; }
            public string MovementReferenceNumber { get; set; }
            public DateTime? EntryAcceptanceDateTime { get; set; }
            public string Status { get; set; }
            public string TraderReference { get; set; }
            public string Representation { get; set; }
            public string Badge { get; set; }
            public string MasterUcr { get; set; }
            public string Route { get; set; }
            public string DeclarationUcr { get; set; }
            public string DeclarationUcrPart { get; set; }
            public string DeclarationConsignor { get; set; }
            public string DeclarationConsignee { get; set; }
            public string TransportMode { get; set; }
            public string InvoiceCurrency { get; set; }
            #endregion
        }

        #endregion

        #region Nested type: FrontierTypeAssociatedToJobData

        internal class FrontierTypeAssociatedToJobData : IFrontierTypeAssociatedToJobData
        {
            public Guid JobHeaderId { get; set; }
            public Guid DeclarationId { get; set; }
            public bool IsCds { get; set; }
            public bool IsChief { get; set; }
        }

        #endregion

        #region Nested type: FindJobsNotLinkedToAgentInventoryData

        /// <summary>
        /// Result of FindJobsNotLinkedToAgentInventory. The list holds only the requested page, and
        /// IsLastPage tells the caller whether to ask for the next page.
        /// </summary>
        internal class FindJobsNotLinkedToAgentInventoryData : IFindJobsNotLinkedToAgentInventoryData
        {
            public bool IsLastPage { get; set; }
            public IList<IJobNotLinkedToAgentInventoryData> JobsNotLinkedToAgentInventory { get; set; }
        }

        #endregion

        #region Nested type: JobNotLinkedToAgentInventoryData

        internal class JobNotLinkedToAgentInventoryData : IJobNotLinkedToAgentInventoryData
        {
            public Guid JobHeaderId { get; set; }
            public string JobReference { get; set; }
            public string Customer { get; set; }
            public string Origin { get; set; }
            public string Destination { get; set; }
            public int? Packages { get; set; }
            public string Consignor { get; set; }
            public string Consignee { get; set; }
        }

        #endregion

        #region Nested type: JobForCtcMovementData

        internal class JobForCtcMovementData : IJobForCtcMovementData
        {
            public Guid JobHeaderId { get; set; }
            public string JobType { get; set; }
            public string JobReference { get; set; }
            public string Origin { get; set; }
            public string Destination { get; set; }
            public string CustomerName { get; set; }
            public string CustomerShortCode { get; set; }
        }

        #endregion

        #region Nested type: GetAvailableJobsForCtcMovementData

        internal class GetAvailableJobsForCtcMovementData : IGetAvailableJobsForCtcMovementData
        {
            /// <summary>
            /// Jobs starts as an empty list, so callers can add to it or enumerate it without a
            /// null check.
            /// </summary>
            public GetAvailableJobsForCtcMovementData()
            {
                Jobs = new List<IJobForCtcMovementData>();
            }

            public IList<IJobForCtcMovementData> Jobs { get; set; }
            public bool IsLastPage { get; set; }
        }

        #endregion

        #region Nested type: FindJobsNotLinkedToShipmentData

        /// <summary>
        /// Unlike the CTC result type, JobsNotLinkedToShipment has no initial value and is null
        /// until set.
        /// </summary>
        internal class FindJobsNotLinkedToShipmentData : IFindJobsNotLinkedToShipmentData
        {
            public bool IsLastPage { get; set; }
            public IList<IJobNotLinkedToShipmentData> JobsNotLinkedToShipment { get; set; }
        }

        #endregion

        #region Nested type: JobNotLinkedToShipmentData

        internal class JobNotLinkedToShipmentData : IJobNotLinkedToShipmentData
        {
            public Guid JobHeaderId { get; set; }
            public string JobReference { get; set; }
            public string Customer { get; set; }
            public string Origin { get; set; }
            public string Destination { get; set; }
            public int? Packages { get; set; }
            public string Consignor { get; set; }
            public string Consignee { get; set; }
            public string GoodsDescription { get; set; }
            public string CommunityTransitStatus { get; set; }
        }

        #endregion

        #region Nested type: JobNotAssociatedWithSafetyAndSecurityDeclarationData

        internal class JobNotAssociatedWithSafetyAndSecurityDeclarationData : IJobNotAssociatedWithSafetyAndSecurityDeclarationData
        {
            public Guid JobHeaderId { get; set; }
            public string JobReference { get; set; }
            public string Customer { get; set; }
            public string Origin { get; set; }
            public string Destination { get; set; }
            public int? Packages { get; set; }
            public string Consignor { get; set; }
            public string Consignee { get; set; }
        }

        #endregion

        /// <summary>
        /// Loads report rows for the given job ids in blocks of 2000 ids per query. The blocks keep
        /// each IN list below SQL Server's limit of 2100 parameters per request, because PetaPoco
        /// expands a list argument into one parameter per item. An empty id list runs no query and
        /// returns an empty list.
        /// </summary>
        private List<JobReportPoco> GetJobReportPocos(IList<Guid> jobHeaderIds, IDatabase database)
        {
            var blockSize = 2000;

            // Each id is grouped by index / blockSize. For 4500 ids, indexes 0–1999 fall in group
            // 0, 2000–3999 in group 1 and 4000–4499 in group 2, giving three queries.
            var blockGrouping = jobHeaderIds
                .Select((x, index) => new { x, index })
                .GroupBy(x => x.index / blockSize, y => y.x);

            var result = new List<JobReportPoco>();

            foreach (var blockOfItemsToFetch in blockGrouping)
            {
                // Turns the group's ids into a list, which is passed as the single @0 argument and
                // expanded into @0, @1, ... by PetaPoco.
                var blockOfItemsToFetchList = blockOfItemsToFetch.Select(x => x).ToList();

                // Because the SQL starts with WHERE, PetaPoco adds the SELECT and FROM for
                // JobReportPoco's mapped table itself. Rows come back in database order for each
                // block, not in the order of the input ids.
                var jobPocos = database.Fetch<JobReportPoco>("WHERE [JobHeaderID] IN (@0)", blockOfItemsToFetchList);

                if (jobPocos != null)
                {
                    result.AddRange(jobPocos);
                }
            }

            return result;
        }

        #region SearchByConsigneeAndConsignor



        private string GetSanitisedSqlWhereClause(string currentWhereClause, DateTime? latestCreatedOn, int sqlParametersCount,
            string columnToOrderBy)
        {
            if (string.IsNullOrEmpty(currentWhereClause) && !latestCreatedOn.HasValue)
            {
                // With neither a filter nor a date there is nothing to add. An empty result tells
                // the query builder to skip the WHERE.
                return string.Empty;
            }

            if (string.IsNullOrEmpty(currentWhereClause))
            {
                // This branch builds only the date condition, which never starts with "Where", so
                // no stripping is needed.
                return string.Format("[{0}] > @{1}", columnToOrderBy, sqlParametersCount - 1);
            }

            var completeWhereClause = latestCreatedOn != null
                ? currentWhereClause + string.Format(" AND [{0}] > @{1}", columnToOrderBy, sqlParametersCount - 1)
                : currentWhereClause;

            // The prefix is stripped after the date condition is appended, because the appended
            // text never starts with "Where".
            return completeWhereClause.StartsWith("Where", StringComparison.CurrentCultureIgnoreCase)
                ? completeWhereClause.Substring(5).TrimStart()
                : completeWhereClause;
        }

        private object[] GetSqlParameters(IEnumerable<object> currentParameters, DateTime? latestCreatedOn)
        {
            object[] sqlParameters;
            if (latestCreatedOn == null)
            {
                sqlParameters = currentParameters.ToArray();
            }
            else
            {
                // The incoming sequence is copied to a list before the date is added, so the
                // caller's collection is not changed.
                var parameters = currentParameters.ToList();
                parameters.Add(latestCreatedOn.Value);
                sqlParameters = parameters.ToArray();
            }

            return sqlParameters;
        }

        #endregion



        #region SearchByJobsForCtcMovement

        /// <summary>
        /// Same shape as BuildDynamicPaginationQuery, but it is fixed to the CTC movement view and
        /// orders by CreatedOn ascending instead of JobReference.
        /// </summary>
        private static Sql BuildDynamicPaginationQueryForJobsForCtcMovement(string sanitisedWhereClause, IEnumerable<object> sqlParameters)
        {
            var query = Sql.Builder.Select("*")
                .From("[Job].[UnassignedJobHeaderForCtcMovementView]");

            if (!string.IsNullOrEmpty(sanitisedWhereClause))
            {
                query.Where(sanitisedWhereClause, sqlParameters.ToArray());
            }

            query.OrderBy("CreatedOn ASC");
            return query;
        }

        /// <summary>
        /// Overload without a date condition. It strips a leading "Where" in the same way as
        /// GetSanitisedWhereClause, and null or empty input gives an empty string.
        /// </summary>
        private string GetSanitisedSqlWhereClause(string currentWhereClause)
        {
            if (string.IsNullOrEmpty(currentWhereClause))
            {
                return string.Empty;
            }

            return currentWhereClause.StartsWith("Where", StringComparison.CurrentCultureIgnoreCase)
                ? currentWhereClause.Substring(5).TrimStart()
                : currentWhereClause;
        }

        #endregion

        /// <summary>
        /// Copies each field by hand onto an existing object. The caller creates mapTo, and the
        /// method overwrites all twelve interface properties from the row.
        /// </summary>
        private void MapUnassignedChiefDeclarationPocoToEquivalentDataObject(IUnassignedChiefDeclarationData mapTo,
            UnassignedDeclarationsViewPoco mapFrom)
        {
            mapTo.DeclarationId = mapFrom.DeclarationId;
            mapTo.DeclarationUcr = mapFrom.DeclarationUcr;
            mapTo.ConsigneeName = mapFrom.ConsigneeName;
            mapTo.ConsignorName = mapFrom.ConsignorName;
            mapTo.CreatedOn = mapFrom.CreatedOn;
            mapTo.DeclarationType = mapFrom.DeclarationType;
            mapTo.EntryRoute = mapFrom.EntryRoute;
            mapTo.ItemCount = mapFrom.ItemCount;
            mapTo.MasterUcr = mapFrom.MasterUcr;
            mapTo.TraderReference = mapFrom.TraderReference;
            mapTo.CustomsStatus = mapFrom.CustomsStatus;
            // The source property name differs from the target's, so a name-matching injector
            // would leave DeclarationUcrPartNumber unset. This explicit copy is what fills it.
            mapTo.DeclarationUcrPartNumber = mapFrom.DeclartionUcrPartNumber;
        }
    }

    // ReSharper restore InheritdocConsiderUsage
}
