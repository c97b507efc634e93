namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;

    /// <summary>
    /// NctsEnRouteEventIncidentData DataProvider contract class
    /// </summary>    
    public interface INctsEnRouteEventIncidentData
    {
        /// <summary>
        /// Gets or sets the IncidentId
        /// </summary>
        Guid IncidentId { get; set; }

        /// <summary>
        /// Gets or sets the EndorsementCountryId
        /// </summary>
        Guid? EndorsementCountryId { get; set; }

        /// <summary>
        /// Gets or sets the Information
        /// </summary>
        string Information { get; set; }

        /// <summary>
        /// Gets or sets the EndorsementDate
        /// </summary>
        DateTime? EndorsementDate { get; set; }

        /// <summary>
        /// Gets or sets the EndorsementAuthority
        /// </summary>
        string EndorsementAuthority { get; set; }

        /// <summary>
        /// Gets or sets the EndorsementPlace
        /// </summary>
        string EndorsementPlace { get; set; }
    }
}
