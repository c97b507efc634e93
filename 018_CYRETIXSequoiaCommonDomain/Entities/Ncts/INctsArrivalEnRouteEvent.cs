namespace CYRETIX.Sequoia.Common.Domain.Entities.Ncts
{
    /// <summary>
    /// Defines the interface for a NCTS arrival/en-route event.
    /// </summary>
    public interface INctsArrivalEnRouteEvent : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the position of the declaration in the
        /// sequential list of all declarations referred to in this movement.
        /// </summary>
        /// <value>
        /// Position number.
        /// </value>
        int ItemNumber { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is already in NCTS.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is already in NCTS otherwise, <c>false</c>.
        /// </value>
        bool IsAlreadyInNcts { get; set; }

        /// <summary>
        /// Gets or sets the place of arrival.
        /// </summary>
        /// <value>
        /// The place.
        /// </value>
        string Place { get; set; }

        /// <summary>
        /// Gets or sets the country of arrival.
        /// </summary>
        /// <value>
        /// The country.
        /// </value>
        CYRETIX.Sequoia.Common.Domain.Entities.Lookup.ICountryLookup Country { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="INctsEnRouteEventIncident"/>.
        /// </summary>
        /// <value>
        /// The incident.
        /// </value>
        INctsEnRouteEventIncident Incident { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="INctsEnRouteEventTranshipment"/>.
        /// </summary>
        /// <value>
        /// The transhipment.
        /// </value>
        INctsEnRouteEventTranshipment Transhipment { get; set; }

        /// <summary>
        /// Gets or sets the seals.
        /// </summary>
        /// <value>
        /// The seals.
        /// </value>
        System.Collections.Generic.IList<INctsSeal> Seals { get; set; }
    }
}
