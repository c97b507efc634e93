using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Declaration
{
    /// <summary>
    /// SAD response from QUASALIX
    /// </summary>
    public interface IGbSadResponse : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// SAD response type - e.g. "E2403"
        /// </summary>
        string ResponseType { get; set; }

        /// <summary>
        /// The date & time of receipt as given by the response itself
        /// (I.e. NOT the time we processes it)
        /// </summary>
        DateTime ResponseTime { get; set; }

        /// <summary>
        /// Boolean which indicates if this is the first response received
        /// </summary>
        bool IsFirstResponse { get; set; }

        /// <summary>
        /// GB SAD Acceptance Response
        /// </summary>
        IGbSadAcceptanceResponse SadAcceptanceResponse { get; set; }

        /// <summary>
        /// SAD Error Responses
        /// </summary>
        IList<IGbSadErrorResponse> SadErrorResponses { get; set; }
    }
}
