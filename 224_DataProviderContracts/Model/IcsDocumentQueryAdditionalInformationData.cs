namespace CYRETIX.Sequoia.IcsDeclarationService.Model
{
    using System;

    using CYRETIX.Sequoia.DataProvider.Contracts.Model;

    internal class IcsDocumentQueryAdditionalInformationData : IIcsDocumentQueryAdditionalInformationData
    {
        #region Properties

        /// <summary>
        ///   Gets or sets the requested additional information.
        /// </summary>
        public string RequestedInformation { get; set; }

        /// <summary>
        ///   Gets or sets additional information.
        /// </summary>
        public string QueryAdditionalInformation { get; set; }

        /// <summary>
        ///   Gets or sets the response code.
        /// </summary>
        public string ResponseCode { get; set; }

        /// <summary>
        ///   Gets or sets the user additional text.
        /// </summary>
        public string UserAdditionalText { get; set; }

        /// <summary>
        ///   Gets or sets the file name.
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        ///   Gets or sets the document id.
        /// </summary>
        public Guid? DocumentId { get; set; }

        #endregion
    }
}
