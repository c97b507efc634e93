/*
 * Defines two paged result shapes and their row types: one for OLE declaration searches and one
 * for safety and security searches. Each page holds a results list, a total record count, a
 * last-page flag and a nullable next-page token. Row classes give ids, reference numbers, status
 * text and nullable audit timestamps.
 */
namespace CYRETIX.Sequoia.Server.Client.CdsService
{
    using System;
    using System.Collections.Generic;

    public class FindCdsOleDeclarationPage
    {
        /// <summary>
        /// A public field, not a property, starting as an empty list, so it is non-null unless a
        /// caller assigns null.
        /// </summary>
        public IList<FindCdsOleDeclarationPageResult> Results = new List<FindCdsOleDeclarationPageResult>();

        public int TotalNumberOfRecords { get; set; }

        public bool IsLastPage { get; set; }

        /// <summary>
        /// Nullable, so a page can have no next token; IsLastPage is a separate flag.
        /// </summary>
        public Guid? NextPageToken { get; set; }
    }

    public class FindSafetyAndSecurityPage
    {
        /// <summary>
        /// Same field pattern as above, typed for safety and security rows.
        /// </summary>
        public IList<FindSafetyAndSecurityPageResult> Results = new List<FindSafetyAndSecurityPageResult>();

        public int TotalNumberOfRecords { get; set; }

        public bool IsLastPage { get; set; }

        public Guid? NextPageToken { get; set; }
    }

    public class FindCdsOleDeclarationPageResult
    {
        /// <summary>
        /// DeclarationId and JobId are plain Guids, while both timestamps below are nullable.
        /// </summary>
        public Guid DeclarationId { get; set; }

        public Guid JobId { get; set; }

        public string UniqueConsignmentReference { get; set; }

        public string JobReferenceNumber { get; set; }

        public string MovementReferenceNumber { get; set; }

        public string Status { get; set; }

        public DateTime? CreatedOn { get; set; }

        public DateTime? ModifiedOn { get; set; }

        /// <summary>
        /// A second status string, separate from Status.
        /// </summary>
        public string ImportClearanceStatus { get; set; }

    }

    public class FindSafetyAndSecurityPageResult
    {
        /// <summary>
        /// Unlike the OLE row, this one records who created and modified it, and a nullable status
        /// date.
        /// </summary>
        public Guid SafetyAndSecurityDeclarationId { get; set; }

        public string LocalReferenceNumber { get; set; }

        public string MovementReferenceNumber { get; set; }

        public string TraderReference { get; set; }

        public string Status { get; set; }

        public DateTime? StatusDate { get; set; }

        public string CreatedBy { get; set; }

        public DateTime? CreatedOn { get; set; }

        public string ModifiedBy { get; set; }

        public DateTime? ModifiedOn { get; set; }
    }
}
