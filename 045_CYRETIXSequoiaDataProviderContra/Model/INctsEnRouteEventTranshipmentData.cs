namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// NctsEnRouteEventTranshipmentData DataProvider contract class
    /// </summary>    
    public interface INctsEnRouteEventTranshipmentData
    {
        /// <summary>
        /// Gets or sets the NctsTranshipmentId
        /// </summary>
        Guid NctsTranshipmentId { get; set; }

        /// <summary>
        /// Gets or sets the TransportCountryId
        /// </summary>
        Guid? TransportCountryId { get; set; }

        /// <summary>
        /// Gets or sets the EndorsementCountryId
        /// </summary>
        Guid? EndorsementCountryId { get; set; }

        /// <summary>
        /// Gets or sets the TransportIdentity
        /// </summary>
        string TransportIdentity { get; set; }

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

        /// <summary>
        /// Gets or sets the Containers
        /// </summary>
        IList<INctsContainerData> Containers { get; set; } 
    }
}
