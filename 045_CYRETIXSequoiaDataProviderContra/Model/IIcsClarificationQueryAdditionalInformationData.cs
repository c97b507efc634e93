

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    /// Defines the query additional information
    /// </summary>
    public interface IIcsClarificationQueryAdditionalInformationData
    {
        /// <summary>
        /// Gets or sets the requested information.
        /// </summary>
        /// <value>The requested information.</value>
        string RequestedInformation { get; set; }
        /// <summary>
        /// Gets or sets the additional info.
        /// </summary>
        /// <value>The additional info.</value>
        string QueryAdditionalInformation { get; set; }
        /// <summary>
        /// Gets or sets the query response code.
        /// </summary>
        /// <value>The query response code.</value>
        string ResponseCode { get; set; }
        /// <summary>
        /// Gets or sets the user additional text.
        /// </summary>
        /// <value>The user additional text.</value>
        string UserAdditionalText { get; set; }
    }
}
