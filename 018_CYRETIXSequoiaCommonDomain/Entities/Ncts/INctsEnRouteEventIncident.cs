using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Ncts
{
    /// <summary>
    /// Defines the interface for an en-route event incident.
    /// </summary>
    public interface INctsEnRouteEventIncident : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the country of endorsement.
        /// </summary>
        /// <value>
        /// The endorsement country.
        /// </value>
        CYRETIX.Sequoia.Common.Domain.Entities.Lookup.ICountryLookup EndorsementCountry { get; set; }

        /// <summary>
        /// Gets or sets the information.
        /// </summary>
        /// <value>
        /// The information.
        /// </value>
        string Information { get; set; }

        /// <summary>
        /// Gets or sets the endorsement date.
        /// </summary>
        /// <value>
        /// The endorsement date.
        /// </value>
        Nullable<DateTime> EndorsementDate { get; set; }

        /// <summary>
        /// Gets or sets the endorsement authority.
        /// </summary>
        /// <value>
        /// The endorsement authority.
        /// </value>
        string EndorsementAuthority { get; set; }

        /// <summary>
        /// Gets or sets the endorsement place.
        /// </summary>
        /// <value>
        /// The endorsement place.
        /// </value>
        string EndorsementPlace { get; set; }
    }
}
