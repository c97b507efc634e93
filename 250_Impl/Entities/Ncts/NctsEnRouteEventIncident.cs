/*
 * Holds the incident details of an en-route event: free-text information plus endorsement country,
 * date, authority and place.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ncts {
    public class NctsEnRouteEventIncident : INctsEnRouteEventIncident {
        public System.Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public ICountryLookup EndorsementCountry { get; set; }
        public string Information { get; set; }
        /// <summary>
        /// Nullable, so an incident without an endorsement has a null date rather than
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? EndorsementDate { get; set; }
        public string EndorsementAuthority { get; set; }
        public string EndorsementPlace { get; set; }
    }
}
