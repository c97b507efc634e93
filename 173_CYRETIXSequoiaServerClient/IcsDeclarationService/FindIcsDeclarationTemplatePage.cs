/*
 * Mirrors FindIcsDeclarationPage for declaration templates: a page with record count, last-page
 * flag, optional next-page token and rows, where each template row has a non-nullable CreatedOn
 * unlike the declaration rows.
 */
using System.Collections;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Server.Client.IcsDeclarationService
{
    public class FindIcsDeclarationTemplatePageResult
    {
        public string Name { get; set; }

        public string Description { get; set; }

        public System.DateTime CreatedOn { get; set; }

        public string CreatedBy { get; set; }
    }

    public class FindIcsDeclarationTemplatePage
    {
        public int TotalNumberOfRecords { get; set; }

        public bool IsLastPage { get; set; }

        public System.Guid? NextPageToken { get; set; }

        public IList<FindIcsDeclarationTemplatePageResult> Results = new List<FindIcsDeclarationTemplatePageResult>();
    }
}
