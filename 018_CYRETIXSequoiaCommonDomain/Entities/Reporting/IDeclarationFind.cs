using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Reporting
{
    /// <summary>
    /// Specifies the interface for a view of all declarations
    /// used for the declaration find search screens.
    /// </summary>
    public interface IDeclarationFind : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the type of the declaration.
        /// </summary>
        /// <value>
        /// The type of the declaration.
        /// </value>
        string DeclarationType { get; set; }

        /// <summary>
        /// Gets or sets the UCR of the house level.
        /// </summary>
        /// <value>
        /// The declaration UCR.
        /// </value>
        string DeclarationUcr { get; set; }

        /// <summary>
        /// Gets or sets the badge code.
        /// </summary>
        /// <value>
        /// The badge code.
        /// </value>
        string BadgeCode { get; set; }

        /// <summary>
        /// Gets or sets the name of the consignee.
        /// </summary>
        /// <value>
        /// The name of the consignee.
        /// </value>
        string ConsigneeName { get; set; }

        /// <summary>
        /// Gets or sets the name of the consignor.
        /// </summary>
        /// <value>
        /// The name of the consignor.
        /// </value>
        string ConsignorName { get; set; }

        /// <summary>
        /// Gets or sets the name of the importer.
        /// </summary>
        /// <value>
        /// The name of the importer.
        /// </value>
        string ImporterName { get; set; }

        /// <summary>
        /// Gets or sets the name of the exporter.
        /// </summary>
        /// <value>
        /// The name of the exporter.
        /// </value>
        string ExporterName { get; set; }

        /// <summary>
        /// Gets or sets the name of the seller.
        /// </summary>
        /// <value>
        /// The name of the seller.
        /// </value>
        string SellerName { get; set; }

        /// <summary>
        /// Gets or sets the name of the buyer.
        /// </summary>
        /// <value>
        /// The name of the buyer.
        /// </value>
        string BuyerName { get; set; }

        /// <summary>
        /// Gets or sets the name of the representative.
        /// </summary>
        /// <value>
        /// The name of the representative.
        /// </value>
        string RepresentativeName { get; set; }

        /// <summary>
        /// Gets or sets the job reference.
        /// </summary>
        /// <value>
        /// The job reference.
        /// </value>
        string JobReference { get; set; }

        /// <summary>
        /// Gets or sets the trader reference.
        /// </summary>
        /// <value>
        /// The trader reference.
        /// </value>
        string TraderReference { get; set; }

        /// <summary>
        /// Gets or sets the master.
        /// </summary>
        /// <value>
        /// The master.
        /// </value>
        string Master { get; set; }

        /// <summary>
        /// Gets or sets the house.
        /// </summary>
        /// <value>
        /// The house.
        /// </value>
        string House { get; set; }

        /// <summary>
        /// Gets or sets the split reference number.
        /// </summary>
        /// <value>
        /// The split reference number.
        /// </value>
        string SplitReferenceNumber { get; set; }

        /// <summary>
        /// Gets or sets the entry number.
        /// </summary>
        /// <value>
        /// The entry number.
        /// </value>
        string EntryNumber { get; set; }

        /// <summary>
        /// Gets or sets the movement reference number.
        /// </summary>
        /// <value>
        /// The movement reference number.
        /// </value>
        string MovementReferenceNumber { get; set; }

        /// <summary>
        /// Gets or sets the entry acceptance time.
        /// </summary>
        /// <value>
        /// The entry acceptance time.
        /// </value>
        DateTime? EntryAcceptanceTime { get; set; }

        /// <summary>
        /// Gets or sets the tax point date.
        /// </summary>
        /// <value>
        /// The tax point date.
        /// </value>
        DateTime? TaxPointDate { get; set; }

        /// <summary>
        /// Gets or sets the route.
        /// </summary>
        /// <value>
        /// The route.
        /// </value>
        string Route { get; set; }

        /// <summary>
        /// Gets or sets the status of export entry.
        /// </summary>
        /// <value>
        /// The status of export declaration.
        /// </value>
        string StatusOfExportEntry { get; set; }

        /// <summary>
        /// Gets or sets the total duty.
        /// </summary>
        /// <value>The total duty.</value>
        Decimal? TotalDuty { get; set; }

        /// <summary>
        /// Gets or sets the paid duty.
        /// </summary>
        /// <value>The paid duty.</value>
        Decimal? DutyPaid { get; set; }

        /// <summary>
        /// Gets or sets the total vat.
        /// </summary>
        /// <value> The total vat.</value>
        Decimal? TotalVat { get; set; }

        /// <summary>
        /// Gets or sets the total vat paid.
        /// </summary>
        /// <value>The total vat paid.</value>
        Decimal? VatPaid { get; set; }

        /// <summary>
        /// Gets or sets the total other taxes.
        /// </summary>
        /// <value>The total other taxes. </value>
        Decimal? TotalOther { get; set; }

        /// <summary>
        /// Gets or sets the total revenue.
        /// </summary>
        /// <value>The total revenue. </value>
        Decimal? TotalRevenue { get; set; }

        /// <summary>
        /// Gets or sets the other paid.
        /// </summary>
        /// <value>The other paid.</value>
        Decimal? OtherPaid { get; set; }

        /// <summary>
        /// Gets or sets the customs status.
        /// </summary>
        /// <value>
        /// The customs status.
        /// </value>
        string CustomsStatus { get; set; }

        /// <summary>
        /// Gets or sets the master UCR.
        /// </summary>
        /// <value>
        /// The master ucr.
        /// </value>
        string MasterUcr { get; set; }

        /// <summary>
        /// Gets or sets the warehouse id.
        /// </summary>
        /// <value>
        /// The warehouse id.
        /// </value>
        string WarehouseId { get; set; }

        /// <summary>
        /// Gets or sets the airport of loading.
        /// </summary>
        /// <value>
        /// The airport of loading.
        /// </value>
        string AirportOfLoading { get; set; }

        /// <summary>
        /// Gets or sets the goods location.
        /// </summary>
        /// <value>
        /// The goods location.
        /// </value>
        string GoodsLocation { get; set; }

        /// <summary>
        /// Gets or sets the representation.
        /// </summary>
        /// <value>
        /// The representation.
        /// </value>
        string Representation { get; set; }

        /// <summary>
        /// Gets or sets the created by.
        /// </summary>
        /// <value>
        /// The created by.
        /// </value>
        string CreatedBy { get; set; }

        /// <summary>
        /// Gets or sets the creation date.
        /// </summary>
        /// <value>
        /// The creation date.
        /// </value>
        DateTime CreationDate { get; set; }

        /// <summary>
        /// Gets or sets the border transport mode.
        /// </summary>
        /// <value>
        /// The border transport mode.
        /// </value>
        string BorderTransportMode { get; set; }

        /// <summary>
        /// Gets or sets the local reference number.
        /// </summary>
        /// <value>
        /// The local reference number.
        /// </value>
        string LocalReferenceNumber { get; set; }

        /// <summary>
        /// Gets or sets the modified date.
        /// </summary>
        /// <value>
        /// The modified date.
        /// </value>
        DateTime ModifiedDate { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is a test declaration.
        /// </summary>
        /// <value>
        ///   <c>true</c> if test declaration; otherwise, <c>false</c>.
        /// </value>
        bool TestDeclaration { get; set; }
    }
}
