using CYRETIX.Sequoia.Common.Domain.Entities.Query;

namespace CYRETIX.Sequoia.Client.Interface.FindEntities
{
    /// <summary>
    /// Holds information abut which entity page is required, and the query to execute to get it.
    /// </summary>
    public class FindEntityPageRequestInfo
    {
        /// <summary>
        /// 1-based page number
        /// </summary>
        public int PageNumber { get; }

        /// <summary>
        /// Query to execute to get the page
        /// </summary>
        public ISequoiaQuery QueryToExecute { get; }

        public FindEntityPageRequestInfo(int pageNumber, ISequoiaQuery queryToExecute)
        {
            PageNumber = pageNumber;
            QueryToExecute = queryToExecute;
        }
    }
}
