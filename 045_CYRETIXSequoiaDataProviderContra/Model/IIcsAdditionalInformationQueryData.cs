using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    /// Defines the additional information query data.
    /// </summary>
    public interface IIcsAdditionalInformationQueryData
    {
        /// <summary>
        /// Gets or sets the additional information query data identifier.
        /// </summary>
        /// <value>The additional information query data identifier.</value>
        Guid IcsAdditionalInformationQueryDataId { get; set; }
        /// <summary>
        /// Gets or sets the issue date time.
        /// </summary>
        /// <value>The issue date time.</value>
        DateTime? IssueDateTime { get; set; }
        /// <summary>
        /// Gets or sets the helios message log identifier.
        /// </summary>
        /// <value>The helios message log identifier.</value>
        Guid HeliosMessageLogId { get; set; }
        /// <summary>
        /// Gets or sets the local reference number.
        /// </summary>
        /// <value>The local reference number.</value>
        string LocalReferenceNumber { get; set; }
        /// <summary>
        /// Gets or sets the amendment queries.
        /// </summary>
        /// <value>The amendment queries.</value>
        IList<IIcsAmendmentQueryData> Amendments { get; set; }
        /// <summary>
        /// Gets or sets the clarification queries.
        /// </summary>
        /// <value>The clarification queries.</value>
        IList<IIcsClarificationQueryData> Clarifications { get; set; }
        /// <summary>
        /// Gets or sets the document queries.
        /// </summary>
        /// <value>The document queries.</value>
        IList<IIcsDocumentQueryData> Documents { get; set; }
        /// <summary>
        /// Gets or sets the responsible member state.
        /// </summary>
        /// <value>The responsible member state.</value>
        string ResponsibleMemberState { get; set; }
    }
}
