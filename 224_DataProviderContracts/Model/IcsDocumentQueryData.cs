namespace CYRETIX.Sequoia.IcsDeclarationService.Model
{
    using System.Collections.Generic;

    using CYRETIX.Sequoia.DataProvider.Contracts.Model;

    internal class IcsDocumentQueryData : IIcsDocumentQueryData
    {
        #region Properties

        /// <summary>
        ///   Gets or sets reference.
        /// </summary>
        public string Reference { get; set; }

        /// <summary>
        ///   Gets or sets the query additional informations.
        /// </summary>
        public IList<IIcsDocumentQueryAdditionalInformationData> AdditionalInformation { get; set; }

        #endregion
    }
}
