using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Ncts
{
    /// <summary>
    /// Defines the interface for an en-route event transhipment.
    /// </summary>
    public interface INctsEnRouteEventTranshipment : ISequoiaEntity, IUniqueIdentifier
    {
       /// <summary>
        /// Gets or sets the transport country.
        /// </summary>
        /// <value>
        /// The transport country.
        /// </value>
        CYRETIX.Sequoia.Common.Domain.Entities.Lookup.ICountryLookup TransportCountry { get; set; }

        /// <summary>
        /// Gets or sets the endorsement country.
        /// </summary>
        /// <value>
        /// The endorsement country.
        /// </value>
        CYRETIX.Sequoia.Common.Domain.Entities.Lookup.ICountryLookup EndorsementCountry { get; set; }

        /// <summary>
        /// Gets or sets the transport identity.
        /// </summary>
        /// <value>
        /// The transport identity.
        /// </value>
        string TransportIdentity { get; set; }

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

        /// <summary>
        /// Gets or sets the containers.
        /// </summary>
        /// <value>
        /// The containers.
        /// </value>
        System.Collections.Generic.IList<INctsContainer> Containers { get; set; }
    }
}
