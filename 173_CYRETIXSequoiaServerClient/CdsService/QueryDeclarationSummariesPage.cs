/*
 * One page of declaration summaries with a total count, a last-page flag and a nullable next-page
 * token.
 */
namespace CYRETIX.Sequoia.Server.Client.CdsService
{
    using System;
    using System.Collections.Generic;

    public class QueryDeclarationSummariesPage
    {
        /// <summary>
        /// A public field starting as an empty list.
        /// </summary>
        public IList<CdsDeclarationSummary> Results = new List<CdsDeclarationSummary>();

        public int TotalNumberOfRecords { get; set; }

        public bool IsLastPage { get; set; }

        public Guid? NextPageToken { get; set; }
    }
}
