namespace CYRETIX.Sequoia.Client.Interface.Services
{
    /// <summary>
    /// Represents a request for a page of a paged result.
    /// </summary>
    public class PageRequestInfo
    {
        /// <summary>
        /// Gets or sets the number of the requested page.
        /// </summary>
        public int PageNumber { get; set; }
    }
}
