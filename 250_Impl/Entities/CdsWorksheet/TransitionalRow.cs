/*
 * Stores one link between a worksheet row and a CDS declaration item, given by their two Guid ids,
 * with nullable mass, quantity, price and value figures. Nothing is computed, so TotalValue is
 * only what a caller sets.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.CdsWorksheet {

    public class TransitionalRow : ITransitionalRow {
        
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public Guid WorksheetRowId { get; set; }
        public Guid CdsDeclarationItemId { get; set; }
        public decimal? ItemGrossMass { get; set; }
        public decimal? ItemNetMass { get; set; }
        public decimal? Quantity { get; set; }
        public decimal? UnitPrice { get; set; }
        public decimal? TotalValue { get; set; }
        public decimal? ItemStatisticalValue { get; set; }
    }
}
