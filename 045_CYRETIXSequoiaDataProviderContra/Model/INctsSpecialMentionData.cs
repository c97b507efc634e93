namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;

    /// <summary>
    /// NctsSpecialMentionData DataProvider contract class
    /// </summary>
    public interface INctsSpecialMentionData
    {
        /// <summary>
        /// Gets or sets the SpecialMentionId
        /// </summary>
        Guid SpecialMentionId { get; set; }

        /// <summary>
        /// Gets or sets the NctsDeclarationItemId
        /// </summary>
        Guid NctsDeclarationItemId { get; set; }

        /// <summary>
        /// Gets or sets the CountryId
        /// </summary>
        Guid? CountryId { get; set; }

        /// <summary>
        /// Gets or sets the SpecialMentionCode
        /// </summary>
        string SpecialMentionCode { get; set; }

        /// <summary>
        /// Gets or sets the AdditionalInformation
        /// </summary>
        string AdditionalInformation { get; set; }

        /// <summary>
        /// Gets or sets the IsExportFromEc
        /// </summary>
        bool? IsExportFromEc { get; set; }
    }
}
