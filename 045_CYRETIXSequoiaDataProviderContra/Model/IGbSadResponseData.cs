using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    /// Defines the gb sad response.
    /// </summary>
    public interface IGbSadResponseData
    {
        /// <summary>
        /// Gets or sets the gb sad response identifier.
        /// </summary>
        /// <value>The gb sad response identifier.</value>
        Guid GbSadResponseId { get; set; }
        /// <summary>
        /// Gets or sets the type of the response.
        /// </summary>
        /// <value>The type of the response.</value>
        string ResponseType { get; set; }
        /// <summary>
        /// Gets or sets the response time.
        /// </summary>
        /// <value>The response time.</value>
        DateTime ResponseTime { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether this instance is first response.
        /// </summary>
        /// <value><c>true</c> if this instance is first response; otherwise, <c>false</c>.</value>
        bool IsFirstResponse { get; set; }
        /// <summary>
        /// Gets or sets the sad acceptance response.
        /// </summary>
        /// <value>The sad acceptance response.</value>
        IGbSadAcceptanceResponseData SadAcceptanceResponse { get; set; }
        /// <summary>
        /// Gets or sets the error responses.
        /// </summary>
        /// <value>The error responses.</value>
        IList<IGbErrorResponseData> ErrorResponses { get; set; }
    }
}
