namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;

    /// <summary>
    ///     The cds declaration search data interface.
    /// </summary>
    public interface ICdsDeclarationSearchData
    {
        /// <summary>
        ///     Gets or sets the cds declaration id.
        /// </summary>
        Guid CdsDeclarationId { get; set; }

        /// <summary>
        ///     Gets or sets the declaration type.
        /// </summary>
        string DeclarationType { get; set; }

        /// <summary>
        ///     Gets or sets the declaration ucr.
        /// </summary>
        string DeclarationUcr { get; set; }

        /// <summary>
        ///     Gets or sets the badge code.
        /// </summary>
        string BadgeCode { get; set; }

        /// <summary>
        ///     Gets or sets the consignee name.
        /// </summary>
        string ConsigneeName { get; set; }

        /// <summary>
        ///     Gets or sets the consignor name.
        /// </summary>
        string ConsignorName { get; set; }

        /// <summary>
        ///     Gets or sets the importer name.
        /// </summary>
        string ImporterName { get; set; }

        /// <summary>
        ///     Gets or sets the exporter name.
        /// </summary>
        string ExporterName { get; set; }

        /// <summary>
        ///     Gets or sets the seller name.
        /// </summary>
        string SellerName { get; set; }

        /// <summary>
        ///     Gets or sets the buyer name.
        /// </summary>
        string BuyerName { get; set; }

        /// <summary>
        ///     Gets or sets the representative name.
        /// </summary>
        string RepresentativeName { get; set; }

        /// <summary>
        ///     Gets or sets the job reference.
        /// </summary>
        string JobReference { get; set; }

        /// <summary>
        ///     Gets or sets the trader reference.
        /// </summary>
        string TraderReference { get; set; }

        /// <summary>
        ///     Gets or sets the master.
        /// </summary>
        string Master { get; set; }

        /// <summary>
        ///     Gets or sets the house.
        /// </summary>
        string House { get; set; }

        /// <summary>
        ///     Gets or sets the split reference number.
        /// </summary>
        string SplitReferenceNumber { get; set; }

        /// <summary>
        ///     Gets or sets the entry number.
        /// </summary>
        string EntryNumber { get; set; }

        /// <summary>
        ///     Gets or sets the movement reference number.
        /// </summary>
        string MovementReferenceNumber { get; set; }

        /// <summary>
        ///     Gets or sets the entry acceptance time.
        /// </summary>
        DateTime? EntryAcceptanceTime { get; set; }

        /// <summary>
        ///     Gets or sets the tax point date.
        /// </summary>
        DateTime? TaxPointDate { get; set; }

        /// <summary>
        ///     Gets or sets the route.
        /// </summary>
        string Route { get; set; }

        /// <summary>
        ///     Gets or sets the status of export entry.
        /// </summary>
        string StatusOfExportEntry { get; set; }

        /// <summary>
        ///     Gets or sets the total duty.
        /// </summary>
        decimal? TotalDuty { get; set; }

        /// <summary>
        ///     Gets or sets the duty paid.
        /// </summary>
        decimal? DutyPaid { get; set; }

        /// <summary>
        ///     Gets or sets the total vat.
        /// </summary>
        decimal? TotalVat { get; set; }

        /// <summary>
        ///     Gets or sets the vat paid.
        /// </summary>
        decimal? VatPaid { get; set; }

        /// <summary>
        ///     Gets or sets the total other.
        /// </summary>
        decimal? TotalOther { get; set; }

        /// <summary>
        ///     Gets or sets the other paid.
        /// </summary>
        decimal? OtherPaid { get; set; }

        /// <summary>
        ///     Gets or sets the total revenue.
        /// </summary>
        decimal? TotalRevenue { get; set; }

        /// <summary>
        ///     Gets or sets the total paid.
        /// </summary>
        decimal? TotalPaid { get; set; }

        /// <summary>
        ///     Gets or sets the customs status.
        /// </summary>
        string CustomsStatus { get; set; }

        /// <summary>
        ///     Gets or sets the master ucr.
        /// </summary>
        string MasterUcr { get; set; }

        /// <summary>
        ///     Gets or sets the warehouse id.
        /// </summary>
        string WarehouseId { get; set; }

        /// <summary>
        ///     Gets or sets the airport of loading.
        /// </summary>
        string AirportOfLoading { get; set; }

        /// <summary>
        ///     Gets or sets the goods location.
        /// </summary>
        string GoodsLocation { get; set; }

        /// <summary>
        ///     Gets or sets the representation.
        /// </summary>
        string Representation { get; set; }

        /// <summary>
        ///     Gets or sets the created by.
        /// </summary>
        string CreatedBy { get; set; }

        /// <summary>
        ///     Gets or sets the created date.
        /// </summary>
        DateTime CreatedDate { get; set; }

        /// <summary>
        ///     Gets or sets the modified by.
        /// </summary>
        string ModifiedBy { get; set; }

        /// <summary>
        ///     Gets or sets the modified on.
        /// </summary>
        DateTime? ModifiedOn { get; set; }

        /// <summary>
        ///     Gets or sets the border transport mode.
        /// </summary>
        string BorderTransportMode { get; set; }

        /// <summary>
        ///     Gets or sets the local reference number.
        /// </summary>
        string LocalReferenceNumber { get; set; }

        /// <summary>
        ///     Gets or sets a value indicating whether test declaration.
        /// </summary>
        bool TestDeclaration { get; set; }

        /// <summary>
        ///     Gets or sets the number of items.
        /// </summary>
        int? NumberOfItems { get; set; }
    }
}
