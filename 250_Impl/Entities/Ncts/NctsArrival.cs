/*
 * Holds an NCTS arrival notification: its status lookup, the movement it belongs to, the
 * presentation office, location details, notification date and destination trader, plus a list of
 * en-route events.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ncts {
    public class NctsArrival : INctsArrival {
        /// <summary>
        /// The constructor creates an empty EnRouteEvents list, so events can be added to a new
        /// arrival without a null check, though the setter can still replace the list.
        /// </summary>
        public NctsArrival() {
            EnRouteEvents = new List<INctsArrivalEnRouteEvent>();
        }

        public System.Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public INctsArrivalStatusLookup ArrivalStatus { get; set; }
        public INctsMovement NctsMovement { get; set; }
        public IEuCustomsOfficeLookup PresentationCustomsOffice { get; set; }
        public string DeclarantTradersIdentity { get; set; }
        public string CustomsSubPlace { get; set; }
        public string ArrivalNotificationPlace { get; set; }
        public string AgreedLocationCode { get; set; }
        public string AgreedLocationOfGoods { get; set; }
        public string AuthorisedLocationOfGoods { get; set; }
        public System.DateTime? NotificationDate { get; set; }
        public bool IsSimplifiedProcedure { get; set; }
        public INctsParty DestinationTrader { get; set; }
        public IList<INctsArrivalEnRouteEvent> EnRouteEvents { get; set; }
    }
}
