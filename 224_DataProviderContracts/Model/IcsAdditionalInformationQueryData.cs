namespace CYRETIX.Sequoia.IcsDeclarationService.Model
{
    using System;
    using System.Collections.Generic;

    using CYRETIX.Sequoia.DataProvider.Contracts.Model;

    internal class IcsAdditionalInformationQueryData : IIcsAdditionalInformationQueryData
    {
        #region Properties

        /// <summary>
        ///   Gets or sets Id.
        /// </summary>
        public Guid IcsAdditionalInformationQueryDataId { get; set; }

        /// <summary>
        ///   Gets or sets the issue date time.
        /// </summary>
        public DateTime? IssueDateTime { get; set; }

        /// <summary>
        ///   Get or sets the helios message log's Id.
        /// </summary>
        public Guid HeliosMessageLogId { get; set; }

        /// <summary>
        /// The local reference number.
        /// </summary>
        public string LocalReferenceNumber { get; set; }

        /// <summary>
        ///   Gets or sets the amendments.
        /// </summary>
        public IList<IIcsAmendmentQueryData> Amendments { get; set; }

        /// <summary>
        ///   Gets or sets the clarifications.
        /// </summary>
        public IList<IIcsClarificationQueryData> Clarifications { get; set; }

        /// <summary>
        ///   Gets or sets the documents.
        /// </summary>
        public IList<IIcsDocumentQueryData> Documents { get; set; }

        /// <summary>
        /// The responsible member state.
        /// </summary>
        public string ResponsibleMemberState { get; set; }

        #endregion
    }
}
