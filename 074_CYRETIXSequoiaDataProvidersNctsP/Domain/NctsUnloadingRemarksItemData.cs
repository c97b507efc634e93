/*
 * Carries one unloading remarks item behind its contract interface. It ties a commodity code, a
 * goods description and optional gross and net masses to a declaration item and its item number.
 */
using System;

using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.Ncts.PetaPoco.Domain
{
    internal class NctsUnloadingRemarksItemData : INctsUnloadingRemarksItemData
    {
        public Guid NctsUnloadingRemarksItemId { get; set; }
        public Guid NctsDeclarationItemId { get; set; }
        public string CommodityCode { get; set; }
        public string GoodsDescription { get; set; }
        public decimal? GrossMass { get; set; }
        public decimal? NetMass { get; set; }
        public int ItemNumber { get; set; }
    }
}
