namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;

    /// <summary>
    /// OrganisationData DataProvider contract class
    /// </summary>    
    public interface IOrganisationData
    {
        /// <summary>
        /// Gets or sets the OrganisationId
        /// </summary>
        Guid OrganisationId { get; set; }

        /// <summary>
        /// Gets or sets the OrganisationName
        /// </summary>
        string OrganisationName { get; set; }

        /// <summary>
        /// Gets or sets the Eori
        /// </summary>
        string Eori { get; set; }
    }
}
