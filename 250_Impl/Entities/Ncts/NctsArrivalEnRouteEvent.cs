/*
 * Describes one en-route event on an arrival, optionally with an incident and a transhipment, plus
 * its seals.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ncts {
    public class NctsArrivalEnRouteEvent : INctsArrivalEnRouteEvent {
        /// <summary>
        /// Starting Seals as an empty list lets callers add seals straight away; the setter can
        /// still replace it with null.
        /// </summary>
        public NctsArrivalEnRouteEvent() {
            Seals = new List<INctsSeal>();
        }

        public System.Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public int ItemNumber { get; set; }
        public bool IsAlreadyInNcts { get; set; }
        public string Place { get; set; }
        public ICountryLookup Country { get; set; }
        public INctsEnRouteEventIncident Incident { get; set; }
        public INctsEnRouteEventTranshipment Transhipment { get; set; }
        public IList<INctsSeal> Seals { get; set; }
    }
}
