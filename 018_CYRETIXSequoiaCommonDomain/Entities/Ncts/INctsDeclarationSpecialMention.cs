namespace CYRETIX.Sequoia.Common.Domain.Entities.Ncts
{
    /// <summary>
    /// Interface for <see cref="NctsDeclarationSpecialMention"/>.
    /// </summary>
    public interface INctsDeclarationSpecialMention : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the export from the country.
        /// </summary>
        /// <value> 
        /// Country from which the export declaration is submitted.
        /// </value>
        Lookup.ICountryLookup ExportFromCountry { get; set; }
        /// <summary>
        /// Gets or sets the special mention code.
        /// </summary>
        /// <value>
        /// The special mention code.
        /// </value>
        string SpecialMentionCode { get; set; }
        /// <summary>
        /// Gets or sets the additional information.
        /// </summary>
        /// <value>
        /// The additional information.
        /// </value>
        string AdditionalInformation { get; set; }

        /// <summary>
        /// Gets or sets the export country is EC or NoN EC 
        /// </summary>
         bool? IsExportFromEc { get; set; }
    }
}
