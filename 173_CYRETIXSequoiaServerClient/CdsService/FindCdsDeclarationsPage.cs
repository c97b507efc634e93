/*
 * One page of CDS declaration search results with a total count, a last-page flag and an optional
 * token for the next page.
 */
namespace CYRETIX.Sequoia.Server.Client.CdsService
{
    using System;
    using System.Collections.Generic;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

    public class FindCdsDeclarationsPage
    {
        /// <summary>
        /// A field, not a property, starting as an empty list.
        /// </summary>
        public IList<ICdsDeclarationSearch> Results = new List<ICdsDeclarationSearch>();

        public int TotalNumberOfRecords { get; set; }

        public bool IsLastPage { get; set; }

        public Guid? NextPageToken { get; set; }
    }
}
