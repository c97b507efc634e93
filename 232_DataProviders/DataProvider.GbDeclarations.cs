/*
 * Declaration read operations for GB declarations, plus one write and one recalculation. Most
 * public methods either run a short PetaPoco query on a fresh connection from m_DatabaseProvider
 * or build a new helper object (AddErrorResponseImpl, GetDeclarationDataImpl,
 * GetDeclarationReportDataImpl, CfspDataProviderImpl) around that provider and delegate to it.
 * GetGbDeclarationByDucr chains two of them: it resolves a DUCR and part number to an ID with
 * GetDeclarationIdMatchingDucr, then loads the full declaration by that ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

using CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco;

using Omu.ValueInjecter;
using PetaPoco;
using IDatabase = PetaPoco.IDatabase;

namespace CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco
{
    public partial class DataProvider : IDeclarationDataProviderPetaPoco
    {
        /// <summary>
        ///     Gets the Declaration UCR, taking consignments into account.
        /// </summary>
        /// <remarks>
        ///     Using PetaPoco, since it's not that expensive to instantiate a Declaration for this
        ///     'simple' query each time.
        /// </remarks>
        public string GetDeclarationUcr(Guid declarationId)
        {
            m_Logger.Debug(x => x.Message(string.Format("Processing request to get DUCR for Declaration with ID [{0}]", declarationId)));

            // The three SELECTs cover a declaration stored as a SAD header, an offline import or
            // an offline entry. UNION removes duplicate values, so SingleOrDefault gets one row
            // when one source matches and null when none does. If the sources hold different
            // values, more than one row comes back.
            const string DeclarationUcrQuery =
                @"Select [SH].DeclarationUcr as DUCR
                                   From Declaration.Declaration[DECLN]
                                   Inner Join Declaration.SadHeader[SH] on[SH].DeclarationID = [DECLN].DeclarationID
                                   Where[DECLN].DeclarationID = @0 AND[DECLN].IsDeleted = @1
                                   UNION
                                   Select [OLI].DeclarationUcr as DUCR
                                   From Declaration.Declaration[DECLN]
                                   Inner Join Declaration.OfflineImport[OLI] on[OLI].DeclarationID = [DECLN].DeclarationID
                                   Where[DECLN].DeclarationID = @0 AND[DECLN].IsDeleted = @1
                                   UNION
                                   Select [OLE].ConsignmentReference as DUCR
                                   From Declaration.Declaration[DECLN]
                                   Inner Join Declaration.OfflineEntry[OLE] on[OLE].DeclarationID = [DECLN].DeclarationID
                                    Where[DECLN].DeclarationID = @0 AND[DECLN].IsDeleted = @1";

            // Mirrors the DUCR query over the same three sources, but selects the part number
            // column of each.
            const string PartNumberQuery = @"Select [SH].DeclartionUcrPartNumber as PART
                                       From Declaration.Declaration[DECLN]
                                       Inner Join Declaration.SadHeader[SH] on[SH].DeclarationID = [DECLN].DeclarationID
                                       Where[DECLN].DeclarationID = @0 AND[DECLN].IsDeleted = @1
                                       UNION
                                       Select [OLI].DeclarationUcrPartNumber as PART
                                       From Declaration.Declaration[DECLN]
                                       Inner Join Declaration.OfflineImport[OLI] on[OLI].DeclarationID = [DECLN].DeclarationID
                                       Where[DECLN].DeclarationID = @0 AND[DECLN].IsDeleted = @1
                                       UNION
                                       Select [OLE].PartNumber as PART
                                       From Declaration.Declaration[DECLN]
                                       Inner Join Declaration.OfflineEntry[OLE] on[OLE].DeclarationID = [DECLN].DeclarationID
                                       Where[DECLN].DeclarationID = @0 AND[DECLN].IsDeleted = @1";
            using (var ctx = m_DatabaseProvider.GetDatabase())
            {
                // Both queries pass false as @1, so soft-deleted declarations yield null.
                var ducrResult = ctx.SingleOrDefault<string>(DeclarationUcrQuery, declarationId, false);
                var ducrPartResult = ctx.SingleOrDefault<string>(PartNumberQuery, declarationId, false);
                // With no part number, the bare DUCR is returned, which may itself be null.
                if (string.IsNullOrEmpty(ducrPartResult))
                    return ducrResult;
                // Only the first three characters of the part are kept, so the part must be at
                // least three characters long or Substring throws. For example, DUCR "9GB123" with
                // part "001A" gives "9GB123-001".
                return string.Format("{0}-{1}", ducrResult, ducrPartResult.Substring(0, 3));
            }
        }

        /// <summary>
        ///     Adds the error responses.
        /// </summary>
        /// <param name="declarationId">The declaration ID.</param>
        /// <param name="sadHeaderId">The SadHeaderId.</param>
        /// <param name="responseTime">The response time.</param>
        /// <param name="errorResponseDataList">The error response data.</param>
        public void AddErrorResponses(Guid declarationId, Guid sadHeaderId, DateTime responseTime, IList<IGbErrorResponseData> errorResponseDataList)
        {
            m_Logger.Debug(x => x.Message(string.Format("About to add error responses for declaration with sadheader id [{0}]", sadHeaderId)));

            // A new helper is built on each call and shares only the database provider, so no
            // state carries over between calls.
            var addErrorResponse = new AddErrorResponseImpl(m_DatabaseProvider);

            addErrorResponse.AddErrorResponses(declarationId, sadHeaderId, responseTime, errorResponseDataList);
        }

        /// <summary>
        ///     Gets the latest cusdec message, by Declaration.
        /// </summary>
        public string GetLatestCusdecMessage(Guid declarationId)
        {
            m_Logger.Debug(x => x.Message(string.Format("Processing request to get latest cusdec message for Declaration with ID [{0}]", declarationId)));

            using (var ctx = m_DatabaseProvider.GetDatabase())
            {
                // TOP 1 with CreatedOn DESC picks the most recently sent message for this entity.
                // SingleOrDefault returns null when nothing has been sent.
                var sql = Sql.Builder
                    .Select("TOP 1 [CSV].Message")
                    .From("System.CusdecSentView [CSV]")
                    .Where("[CSV].EntityId = @0", declarationId)
                    .OrderBy("[CSV].CreatedOn DESC");

                return ctx.SingleOrDefault<string>(sql);
            }
        }

        /// <summary>
        ///     Retrieves the Declaration and all of its child objects that are specific to Great Britain.
        /// </summary>
        /// <param name="declarationId">The ID of the desired Declaration.</param>
        public IGbDeclarationData GetGbDeclaration(Guid declarationId)
        {
            m_Logger.Debug(x => x.Message(string.Format("Retrieving GB Declaration with ID [{0}]", declarationId)));

            return new GetDeclarationDataImpl(m_DatabaseProvider).GetGbDeclaration(declarationId);
        }

        /// <summary>
        /// Returns declaration Id matching Declaration Ucr  and Declaration Ucr Part Number
        /// </summary>
        /// <param name="ducr">Declaration Ucr</param>
        /// <param name="partNumber">Declaration Ucr Part Number </param>
        /// <returns>DeclarationId</returns>
        public Guid? GetDeclarationIdMatchingDucr(string ducr, string partNumber)
        {
            m_Logger.Debug(x => x.Message(string.Format("Looking for ID of Declaration with DUCR [{0}]{1}", ducr, string.IsNullOrEmpty(partNumber) ? string.Empty : string.Format(" and Part [{0}]", partNumber))));

            // A null or empty part number matches only rows whose part is NULL or blank after
            // RTRIM. So DUCR "X" with no part never matches a row that has part "001".
            string query = string.IsNullOrEmpty(partNumber)
                ? "SELECT [DeclarationID] FROM [Declaration].[SadHeader] WHERE [DeclarationUcr] = @0 AND ([DeclartionUcrPartNumber] IS NULL OR LEN(RTRIM(DeclartionUcrPartNumber)) = 0)"
                : "SELECT [DeclarationID] FROM [Declaration].[SadHeader] WHERE [DeclarationUcr] = @0 AND [DeclartionUcrPartNumber] = @1";

            // The argument list grows to two only when a part number is given, which keeps it in
            // step with the @1 placeholder that only the second query has.
            var args = new List<object> { ducr };

            if (!string.IsNullOrEmpty(partNumber))
            {
                args.Add(partNumber);
            }

            Guid? declarationId;
            using (var ctx = m_DatabaseProvider.GetDatabase())
            {
                // ExecuteScalar gives the first column of the first row. That means null when no
                // header matches, and an arbitrary one of the IDs when several match.
                declarationId = ctx.ExecuteScalar<Guid?>(query, args.ToArray());
            }

            m_Logger.Debug(x => x.Message(declarationId.HasValue
                ? string.Format("Found Declaration with ID [{0}]", declarationId.Value)
                : "No matching Declaration found"));

            return declarationId;

        }

        public IEnumerable<CYRETIX.Sequoia.Common.Domain.Entities.Declaration.IDeclarationReport> GetDeclarationReportData(IEnumerable<Guid> declarationIds)
        {
            return new GetDeclarationReportDataImpl(m_DatabaseProvider).GetDeclarationReportData(declarationIds);
        }

        /// <summary>
        ///     Retrieves the Declaration and all of its child objects that are specific to Great Britain.
        /// </summary>
        /// <param name="declarationUcr">The declaration ucr.</param>
        /// <param name="declarationUcrPartNumber">The declaration ucr part number.</param>
        public IGbDeclarationData GetGbDeclarationByDucr(string declarationUcr, string declarationUcrPartNumber)
        {
            m_Logger.Debug(x => x.Message(string.Format("Retrieving GB Declaration with DUCR [{0}]{1}", declarationUcr, string.IsNullOrEmpty(declarationUcrPartNumber) ? string.Empty : string.Format(" and Part [{0}]", declarationUcrPartNumber))));

            // Looks up the ID first so a miss can be logged and answered with null before the
            // heavier full-declaration load is started.
            var declarationId = GetDeclarationIdMatchingDucr(declarationUcr, declarationUcrPartNumber);
            if (!declarationId.HasValue)
            {
                m_Logger.Debug(x => x.Message(string.Format("No Declaration found with DUCR [{0}]{1}", declarationUcr, string.IsNullOrEmpty(declarationUcrPartNumber) ? string.Empty : string.Format(" and Part [{0}]", declarationUcrPartNumber))));
                return null;
            }

            // Opens its own connection, separate from the one GetDeclarationIdMatchingDucr used
            // for the lookup.
            return new GetDeclarationDataImpl(m_DatabaseProvider).GetGbDeclaration(declarationId.Value);

        }

        /// <summary>
        /// Recaluclates the Supplementary Declaraiton Count on the Frontier Summary based on badged Supplementary Declarations
        /// </summary>
        /// <param name="cfspFrontierSummaryId">The Frontier Summary ID.</param>
        public void RefreshCfspFrontierSummarySupplementaryDeclarationCount(Guid cfspFrontierSummaryId)
        {
            m_Logger.Debug(x => x.Message(string.Format("Updating the Supplementary Declaration Count on CFSP Frontier Summary record [{0}]", cfspFrontierSummaryId)));

            // Delegates the recount to a new CfspDataProviderImpl built on the same database
            // provider.
            new CfspDataProviderImpl(m_DatabaseProvider).RecalculateFrontierSummarySuppDecCount(cfspFrontierSummaryId);
        }
    }
}
