namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// NctsUnloadingRemarksData DataProvider contract class
    /// </summary>
    public interface INctsUnloadingRemarksData
    {
        /// <summary>
        /// Gets or sets the NctsUnloadingRemarksHeaderId
        /// </summary>
        Guid NctsUnloadingRemarksHeaderId { get; set; }

        /// <summary>
        /// Gets or sets the NctsDeclarationHeaderId
        /// </summary>
        Guid NctsDeclarationHeaderId { get; set; }

        /// <summary>
        /// Gets or sets the NctsMovement
        /// </summary>
        INctsMovementData NctsMovement { get; set; }

        /// <summary>
        /// Gets or sets the NationalityOfMeansOfTransportAtDepartureId
        /// </summary>
        Guid? NationalityOfMeansOfTransportAtDepartureId { get; set; }

        /// <summary>
        /// Gets or sets the PresentationCustomsOfficeId
        /// </summary>
        Guid PresentationCustomsOfficeId { get; set; }

        /// <summary>
        /// Gets or sets the DestinationTrader
        /// </summary>
        INctsPartyData DestinationTrader { get; set; }

        /// <summary>
        /// Gets or sets the IdentityOfMeansOfTransportAtDeparture
        /// </summary>
        string IdentityOfMeansOfTransportAtDeparture { get; set; }

        /// <summary>
        /// Gets or sets the TotalNumberOfItems
        /// </summary>
        int? TotalNumberOfItems { get; set; }

        /// <summary>
        /// Gets or sets the TotalNumberOfPackages
        /// </summary>
        int? TotalNumberOfPackages { get; set; }

        /// <summary>
        /// Gets or sets the TotalGrossMass
        /// </summary>
        decimal? TotalGrossMass { get; set; }

        /// <summary>
        /// Gets or sets the StateOfSeals
        /// </summary>
        bool? StateOfSeals { get; set; } 

        /// <summary>
        /// Gets or sets the UnloadingCompletion
        /// </summary>
        bool UnloadingCompletion { get; set; }

        /// <summary>
        /// Gets or sets the Conform
        /// </summary>
        bool Conform { get; set; }

        /// <summary>
        /// Gets or sets the UnloadingDate
        /// </summary>
        DateTime UnloadingDate { get; set; }

        /// <summary>
        /// Gets or sets the UnloadingRemarks
        /// </summary>
        string UnloadingRemarks { get; set; }

        /// <summary>
        /// Gets or sets the Items
        /// </summary>
        List<INctsUnloadingRemarksItemData> Items { get; set; } 
    }
}
