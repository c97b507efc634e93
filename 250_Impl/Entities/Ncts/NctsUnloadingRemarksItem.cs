/*
 * Holds one item's masses for unloading remarks, linked to its declaration item by the
 * DeclarationItemId Guid; unlike the declaration item's double masses, these are nullable
 * decimals.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Ncts {
    public class NctsUnloadingRemarksItem : INctsUnloadingRemarksItem {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public Guid DeclarationItemId { get; set; }
        public int ItemNumber { get; set; }
        public string CommodityCode { get; set; }
        public decimal? GrossMass { get; set; }
        public decimal? NetMass { get; set; }
    }
}
