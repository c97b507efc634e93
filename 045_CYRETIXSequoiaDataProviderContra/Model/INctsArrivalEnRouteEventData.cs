namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// NctsArrivalEnRouteEventData DataProvider contract class
    /// </summary>    
    public interface INctsArrivalEnRouteEventData
    {
        /// <summary>
        /// Gets or sets the EventId
        /// </summary>
        Guid EventId { get; set; }

        /// <summary>
        /// Gets or sets the ItemNumber
        /// </summary>
        int ItemNumber { get; set; }

        /// <summary>
        /// Gets or sets the IsAlreadyInNcts
        /// </summary>
        bool? IsAlreadyInNcts { get; set; }

        /// <summary>
        /// Gets or sets the Place
        /// </summary>
        string Place { get; set; }

        /// <summary>
        /// Gets or sets the CountryId
        /// </summary>
        Guid CountryId { get; set; }

        /// <summary>
        /// Gets or sets the Incident
        /// </summary>
        INctsEnRouteEventIncidentData Incident { get; set; }

        /// <summary>
        /// Gets or sets the Transhipment
        /// </summary>
        INctsEnRouteEventTranshipmentData Transhipment { get; set; }

        /// <summary>
        /// Gets or sets the Seals
        /// </summary>
        IList<INctsSealData> Seals { get; set; }
    }
}
