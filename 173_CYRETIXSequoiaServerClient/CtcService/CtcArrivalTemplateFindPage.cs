/*
 * Data shapes for one page of arrival template search results, where each row holds a type, name,
 * description and creation details and the page adds a total count, a last-page flag and an
 * optional next-page token.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;

namespace CYRETIX.Sequoia.Server.Client.CtcService
{
    public class CtcArrivalTemplateFindResult
    {
        /// <summary>
        /// Type is a nullable bool, so it has three states: true, false, or null when not set.
        /// </summary>
        public bool? Type { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public DateTime CreatedOn { get; set; }
        public string CreatedBy { get; set; }
    }

    public class CtcArrivalTemplateFindPage
    {
        /// <summary>
        /// Results starts as an empty list, so a page with no rows reads as empty rather than null
        /// unless it is reassigned.
        /// </summary>
        public IList<CtcArrivalTemplateFindResult> Results = new List<CtcArrivalTemplateFindResult>();
        public int TotalNumberOfRecords { get; set; }
        public bool IsLastPage { get; set; }
        public Guid? NextPageToken { get; set; }
    }

}
