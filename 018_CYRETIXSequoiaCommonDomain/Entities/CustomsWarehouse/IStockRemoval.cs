/*
 * Models the removal of some quantity from a single stock item. It holds the customer, destination
 * country, a state lookup with exception detail, declaration links, entry details, the
 * finalisation time and audit fields.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse
{
    using System;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Events;

    public interface IStockRemoval : ISequoiaEntity, IUniqueIdentifier
    {
        string StockRemovalReference { get; set; }

        /// <summary>
        /// Back-reference to the item whose StockRemovals list contains this removal.
        /// </summary>
        IStockRecordItem StockItem { get; set; }

        IStockParty Customer { get; set; }

        ICountryLookup Destination { get; set; }

        IStockRemovalStateLookup State { get; set; }

        string ExceptionDetail { get; set; }

        /// <summary>
        /// Quantity and Value are required decimals, while NetMass, GrossMass and WarehouseValue
        /// further down are nullable.
        /// </summary>
        decimal Quantity { get; set; }

        string CpcCode { get; set; }

        DateTime DateOfRemoval { get; set; }

        string CustomerRemovalReference { get; set; }

        bool DutyPaid { get; set; }

        /// <summary>
        /// Declaration and declaration item are referenced as IEntityIdentifier values, with a
        /// nullable item number beside them. A separate Cds pair of identifiers follows at the end.
        /// </summary>
        IEntityIdentifier DeclarationIdentifier { get; set; }

        IEntityIdentifier DeclarationItemIdentifier { get; set; }

        int? DeclarationItemNumber { get; set; }

        decimal? NetMass { get; set; }

        decimal? GrossMass { get; set; }

        decimal Value { get; set; }

        string Epu { get; set; }

        string EntryNumber { get; set; }

        DateTime? EntryDate { get; set; }

        string MovementReferenceNumber { get; set; }

        DateTime? FinalisationTime { get; set; }

        ICurrencyLookup WarehouseValueCurrency { get; set; }

        decimal? WarehouseValue { get; set; }

        /// <summary>
        /// Creation time and creator are required. The modification pair is nullable, so it can
        /// stay unset.
        /// </summary>
        DateTime CreatedOn { get; set; }

        Guid CreatedBy { get; set; }

        DateTime? ModifiedOn { get; set; }

        Guid? ModifiedBy { get; set; }

        IEntityIdentifier CdsDeclarationIdentifier { get; set; }

        IEntityIdentifier CdsDeclarationItemIdentifier { get; set; }
    }
}
