using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Client.Interface.Services
{
    /// <summary>
    /// Represents the result of retrieving a page of a paged result.
    /// </summary>
    public class PageResult
    {
        /// <summary>
        /// The list of objects in the page.
        /// </summary>
        public List<Object> Results { get; private set; }

        /// <summary>
        /// Flag to indicate that we are at the last page in the paged list.
        /// </summary>
        public Boolean IsLastPage { get; private set; }

        /// <summary>
        /// Specifies the progress percentage of the current page
        /// </summary>
        public int ProgressPercentage { get; private set; }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="results">The results of the requested page.</param>
        /// <param name="isLastPage">True if submitted page is the last page, false otherwise.</param>
        /// <param name="progressPercentage">The progress percentage of the current page.</param>
        public PageResult(List<Object> results, bool isLastPage, int progressPercentage)
        {
            this.Results = results;
            this.IsLastPage = isLastPage;
            this.ProgressPercentage = progressPercentage;
        }
    }
}
