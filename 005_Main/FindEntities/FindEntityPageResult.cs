using System.Collections.Generic;

namespace CYRETIX.Sequoia.Client.Interface.FindEntities
{
    /// <summary>
    /// A page of records, and whether or not it's the last page or not, and the 1-based page number.
    /// </summary>
    public class FindEntityPageResult<TDataSource> where TDataSource : class
    {
        /// <summary>
        /// The page results
        /// </summary>
        public List<TDataSource> Results { get; }

        /// <summary>
        /// Whether this is the final page of results in the query request.
        /// </summary>
        public bool IsLastPage { get; }

        public FindEntityPageResult(List<TDataSource> results, bool isLastPage)
        {
            Results = results;
            IsLastPage = isLastPage;
        }
    }
}
