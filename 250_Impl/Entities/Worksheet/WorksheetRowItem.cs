using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Worksheet;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Worksheet
{
    public class WorksheetRowItem : IWorksheetRowItem
    {
        public Guid Id { get; set; }
        public Guid WorksheetRowItemID { get; set; }
        public Guid DeclarationItemID { get; set; }
        /// <summary>
        /// Used to relate this worksheet row entity to a worksheet row header entity
        /// </summary>
        public Guid WorksheetRowID { get; set; }
        /// <summary>
        /// Used to populate Tariff GBDeclarationItem (ItemGrossMass).
        /// </summary>
        public decimal? ItemGrossMass { get; set; }
        /// <summary>
        /// Used to populate Tariff GBDeclarationItem (ItemNetMass).
        /// </summary>
        public decimal? ItemNetMass { get; set; }
        /// <summary>
        /// item Quantity Populates Tariff GBDeclarationItem (quantity)
        /// </summary>
        public decimal? Quantity { get; set; }
        /// <summary>
        /// Used to populate Tariff GBDeclarationItem (unitPrice))
        /// </summary>
        public decimal? UnitPrice { get; set; }
        /// <summary>
        /// Used to populate Tariff GBDeclarationItem (totalValue).
        /// </summary>
        public decimal? TotalValue { get; set; }
        /// <summary>
        /// used to populate Tariff GBDeclaration.
        /// </summary>
        public decimal? ItemThirdQuantity { get; set; }
        /// <summary>
        /// Used to poulate Tariff GBDeclaration.
        /// </summary>
        public decimal? ItemStatisticalValue { get; set; }

        /// <summary>
        /// Used to updtate the row in the database
        /// </summary>
        public Guid CreatedBy { get; set; }
        /// <summary>
        /// Used to updtate the row in the database
        /// </summary>
        public DateTime CreatedOn { get; set; }
        /// <summary>
        /// Used to updtate the row in the database
        /// </summary>
        public Guid ModifiedBy { get; set; }
        /// <summary>
        /// Used to updtate the row in the database
        /// </summary>
        public DateTime ModifiedOn { get; set; }
        /// <summary>
        /// Used to updtate the row in the database
        /// </summary>
        public int RowVersion { get; set; }

        public ISequoiaEntity Parent { get; set; }
    }
}
