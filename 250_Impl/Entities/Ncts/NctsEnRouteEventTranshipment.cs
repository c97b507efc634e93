/*
 * Holds the transhipment details of an en-route event: transport identity and country, endorsement
 * data and a list of containers.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ncts {
    public class NctsEnRouteEventTranshipment : INctsEnRouteEventTranshipment {
        /// <summary>
        /// Containers starts as an empty list so items can be added at once; nothing stops a caller
        /// from assigning null later.
        /// </summary>
        public NctsEnRouteEventTranshipment() {
            Containers = new List<INctsContainer>();
        }

        public System.Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public ICountryLookup TransportCountry { get; set; }
        public ICountryLookup EndorsementCountry { get; set; }
        public string TransportIdentity { get; set; }
        public DateTime? EndorsementDate { get; set; }
        public string EndorsementAuthority { get; set; }
        public string EndorsementPlace { get; set; }
        public IList<INctsContainer> Containers { get; set; }
    }
}
