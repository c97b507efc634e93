/*
 * Shapes for one page of ICS declaration search results: a page carries a total record count, a
 * last-page flag and an optional next-page token, and holds a list of FindIcsDeclarationPageResult
 * rows, each a flat record with nullable dates.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Server.Client.IcsDeclarationService
{
    public class FindIcsDeclarationPage
    {
        public int TotalNumberOfRecords { get; set; }
        public bool IsLastPage { get; set; }
        public Guid? NextPageToken { get; set; }
        /// <summary>
        /// A public field rather than a property, initialized to an empty list so a new page
        /// reports no rows instead of null unless it is reassigned.
        /// </summary>
        public IList<FindIcsDeclarationPageResult> Results = new List<FindIcsDeclarationPageResult>();
    }

    public class FindIcsDeclarationPageResult
    {
        public Guid IcsDeclarationId { get; set; }
        public string LocalReferenceNumber { get; set; }
        public string MovementReferenceNumber { get; set; }
        public string ReferenceUcr { get; set; }
        public string Status { get; set; }
        public DateTime? StatusDate { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string ModifiedBy { get; set; }
        public DateTime? ModifiedOn { get; set; }        
    }
}
