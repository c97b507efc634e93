using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Ncts
{
    /// <summary>
    /// Defines the interface to represent 
    /// unloading remarks.
    /// </summary>
    public interface INctsUnloadingRemarks : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the movement.
        /// </summary>
        INctsMovement Movement { get; set; }

        /// <summary>
        /// Gets or sets the nationality of the
        /// identity of the means of transport at the time of departure.
        /// </summary>
        CYRETIX.Sequoia.Common.Domain.Entities.Lookup.ICountryLookup NationalityOfMeansOfTransportAtDeparture { get; set; }

        /// <summary>
        /// Gets or sets the presentation office.
        /// </summary>
        CYRETIX.Sequoia.Common.Domain.Entities.Lookup.IEuCustomsOfficeLookup PresentationCustomsOffice { get; set; }

        /// <summary>
        /// Gets or sets the destination trader.
        /// </summary>
        INctsParty DestinationTrader { get; set; }

        /// <summary>
        /// Gets or sets the identifier of the declaration
        /// </summary>
        Guid NctsDeclarationId { get; set; }

        /// <summary>
        /// Gets or sets the identity of the means of transport 
        /// at the time of the transit declaration.
        /// </summary>
        string IdentityOfMeansOfTransportAtDeparture { get; set; }

        /// <summary>
        /// Gets or sets the total number of items.
        /// </summary>
        int? TotalNumberOfItems { get; set; }

        /// <summary>
        /// Gets or sets the total number of packages.
        /// </summary>
        int? TotalNumberOfPackages { get; set; }
        
        /// <summary>
        /// Gets or sets the total gross mass.
        /// </summary>
        decimal? TotalGrossMass { get; set; }

        /// <summary>
        /// Gets or sets a flag indicating whether the seals were broken.
        /// </summary>
        bool StateOfSeals { get; set; }

        /// <summary>
        /// Gets or sets the unloading remarks.
        /// </summary>
        string UnloadingRemarks { get; set; }

        /// <summary>
        /// Gets or sets a flag indicating whether the unloading is completed.
        /// </summary>
        bool UnloadingCompletion { get; set; }

        /// <summary>
        /// Gets or sets a flag indicating whether the unloading is conform.
        /// </summary>
        bool Conform { get; set; }

        /// <summary>
        /// Gets or sets the unloading date.
        /// </summary>
        DateTime? UnloadingDate { get; set; }

        /// <summary>
        /// Gets or sets a list of item remarks.
        /// </summary>
        IList<INctsUnloadingRemarksItem> Items { get; set; }
    }
}
