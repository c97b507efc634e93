namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// NctsArrivalData DataProvider contract class
    /// </summary>    
    public interface INctsArrivalData
    {
        /// <summary>
        /// Gets or sets the ArrivalId
        /// </summary>
        Guid ArrivalId { get; set; }

        /// <summary>
        /// Gets or sets the ArrivalStatus
        /// </summary>
        Guid ArrivalStatus { get; set; }

        /// <summary>
        /// Gets or sets the NctsMovementData
        /// </summary>
        INctsMovementData NctsMovementData { get; set; }

        /// <summary>
        /// Gets or sets the PresentationCustomsOfficeId
        /// </summary>
        Guid? PresentationCustomsOfficeId { get; set; }

        /// <summary>
        /// Gets or sets the DeclarantTradersIdentity
        /// </summary>
        string DeclarantTradersIdentity { get; set; }

        /// <summary>
        /// Gets or sets the CustomsSubPlace
        /// </summary>
        string CustomsSubPlace { get; set; }

        /// <summary>
        /// Gets or sets the ArrivalNotificationPlace
        /// </summary>
        string ArrivalNotificationPlace { get; set; }

        /// <summary>
        /// Gets or sets the AgreedLocationCode
        /// </summary>
        string AgreedLocationCode { get; set; }

        /// <summary>
        /// Gets or sets the AgreedLocationOfGoods
        /// </summary>
        string AgreedLocationOfGoods { get; set; }

        /// <summary>
        /// Gets or sets the AuthorisedLocationOfGoods
        /// </summary>
        string AuthorisedLocationOfGoods { get; set; }

        /// <summary>
        /// Gets or sets the NotificationDate
        /// </summary>
        DateTime? NotificationDate { get; set; }

        /// <summary>
        /// Gets or sets the IsSimplifiedProcedure
        /// </summary>
        bool? IsSimplifiedProcedure { get; set; }

        /// <summary>
        /// Gets or sets the DestinationTrader
        /// </summary>
        INctsPartyData DestinationTrader { get; set; }
        
        /// <summary>
        /// Gets or sets the EnRouteEvents
        /// </summary>
        IList<INctsArrivalEnRouteEventData> EnRouteEvents { get; set; }
    }
}
