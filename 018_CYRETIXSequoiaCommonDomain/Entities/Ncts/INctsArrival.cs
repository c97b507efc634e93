/*
 * Defines an arrival record linking an arrival status, a movement, a presentation customs office
 * and a destination trader. It also holds declarant, sub-place, notification place and location
 * strings, a nullable notification date, a simplified-procedure flag and a list of en-route
 * events.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Ncts
{
    public partial interface INctsArrival : ISequoiaEntity, IUniqueIdentifier
    {
        #region Access Properties
        INctsArrivalStatusLookup ArrivalStatus { get; set; }
        INctsMovement NctsMovement { get; set; }
        IEuCustomsOfficeLookup PresentationCustomsOffice { get; set; }
        string DeclarantTradersIdentity { get; set; }
        string CustomsSubPlace { get; set; }
        string ArrivalNotificationPlace { get; set; }
        string AgreedLocationCode { get; set; }
        string AgreedLocationOfGoods { get; set; }
        string AuthorisedLocationOfGoods { get; set; }
        /// <summary>
        /// Nullable, so an arrival can be held before any notification date is set.
        /// </summary>
        DateTime? NotificationDate { get; set; }
        bool IsSimplifiedProcedure { get; set; }
        INctsParty DestinationTrader { get; set; }
        IList<INctsArrivalEnRouteEvent> EnRouteEvents { get; set; }
        #endregion
    }
}
