namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds
{
    using System;
    using Domain.Entities;
    using Domain.Entities.Cds;

    /// <summary>
    /// A domain representation for CdsDeclarationSearch.
    /// </summary>
    public class CdsDeclarationSearch : ICdsDeclarationSearch
    {
        #region ICdsDeclarationSearch Members

        /// <summary>
        /// Gets or sets the unique id for the CdsDeclarationSearch, assigned by the database.
        /// </summary>
        /// <value>
        /// The unique id, as a <see cref="Guid"/> assigned by the database.
        /// </value>
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets the parent container that this entity is contained within.
        /// </summary>
        /// <value>
        /// A <see cref="ISequoiaEntity" /> that is the parent container of this entity.
        /// </value>
        public ISequoiaEntity Parent { get; set; }

        /// <summary>
        /// Gets or sets the type of the declaration.
        /// </summary>
        /// <value>
        /// The type of the declaration.
        /// </value>
        public string DeclarationType { get; set; }

        /// <summary>
        /// Gets or sets the declaration ucr.
        /// </summary>
        /// <value>
        /// The declaration ucr.
        /// </value>
        public string DeclarationUcr { get; set; }

        /// <summary>
        /// Gets or sets the badge code.
        /// </summary>
        /// <value>
        /// The badge code.
        /// </value>
        public string BadgeCode { get; set; }

        /// <summary>
        /// Gets or sets the name of the consignee.
        /// </summary>
        /// <value>
        /// The name of the consignee.
        /// </value>
        public string ConsigneeName { get; set; }

        /// <summary>
        /// Gets or sets the name of the consignor.
        /// </summary>
        /// <value>
        /// The name of the consignor.
        /// </value>
        public string ConsignorName { get; set; }

        /// <summary>
        /// Gets or sets the name of the importer.
        /// </summary>
        /// <value>
        /// The name of the importer.
        /// </value>
        public string ImporterName { get; set; }

        /// <summary>
        /// Gets or sets the name of the exporter.
        /// </summary>
        /// <value>
        /// The name of the exporter.
        /// </value>
        public string ExporterName { get; set; }

        /// <summary>
        /// Gets or sets the name of the seller.
        /// </summary>
        /// <value>
        /// The name of the seller.
        /// </value>
        public string SellerName { get; set; }

        /// <summary>
        /// Gets or sets the name of the buyer.
        /// </summary>
        /// <value>
        /// The name of the buyer.
        /// </value>
        public string BuyerName { get; set; }

        /// <summary>
        /// Gets or sets the name of the representative.
        /// </summary>
        /// <value>
        /// The name of the representative.
        /// </value>
        public string RepresentativeName { get; set; }

        /// <summary>
        /// Gets or sets the job reference.
        /// </summary>
        /// <value>
        /// The job reference.
        /// </value>
        public string JobReference { get; set; }

        /// <summary>
        /// Gets or sets the trader reference.
        /// </summary>
        /// <value>
        /// The trader reference.
        /// </value>
        public string TraderReference { get; set; }

        /// <summary>
        /// Gets or sets the master.
        /// </summary>
        /// <value>
        /// The master.
        /// </value>
        public string Master { get; set; }

        /// <summary>
        /// Gets or sets the house.
        /// </summary>
        /// <value>
        /// The house.
        /// </value>
        public string House { get; set; }

        /// <summary>
        /// Gets or sets the split reference number.
        /// </summary>
        /// <value>
        /// The split reference number.
        /// </value>
        public string SplitReferenceNumber { get; set; }

        /// <summary>
        /// Gets or sets the entry number.
        /// </summary>
        /// <value>
        /// The entry number.
        /// </value>
        public string EntryNumber { get; set; }

        /// <summary>
        /// Gets or sets the movement reference number.
        /// </summary>
        /// <value>
        /// The movement reference number.
        /// </value>
        public string MovementReferenceNumber { get; set; }

        /// <summary>
        /// Gets or sets the entry acceptance time.
        /// </summary>
        /// <value>
        /// The entry acceptance time.
        /// </value>
        public DateTime? EntryAcceptanceTime { get; set; }

        /// <summary>
        /// Gets or sets the tax point date.
        /// </summary>
        /// <value>
        /// The tax point date.
        /// </value>
        public DateTime? TaxPointDate { get; set; }

        /// <summary>
        /// Gets or sets the route.
        /// </summary>
        /// <value>
        /// The route.
        /// </value>
        public string Route { get; set; }

        /// <summary>
        /// Gets or sets the status of export entry.
        /// </summary>
        /// <value>
        /// The status of export entry.
        /// </value>
        public string StatusOfExportEntry { get; set; }

        /// <summary>
        /// Gets or sets the total duty.
        /// </summary>
        /// <value>
        /// The total duty.
        /// </value>
        public decimal? TotalDuty { get; set; }

        /// <summary>
        /// Gets or sets the duty paid.
        /// </summary>
        /// <value>
        /// The duty paid.
        /// </value>
        public decimal? DutyPaid { get; set; }

        /// <summary>
        /// Gets or sets the total vat.
        /// </summary>
        /// <value>
        /// The total vat.
        /// </value>
        public decimal? TotalVat { get; set; }

        /// <summary>
        /// Gets or sets the vat paid.
        /// </summary>
        /// <value>
        /// The vat paid.
        /// </value>
        public decimal? VatPaid { get; set; }

        /// <summary>
        /// Gets or sets the total other.
        /// </summary>
        /// <value>
        /// The total other.
        /// </value>
        public decimal? TotalOther { get; set; }

        /// <summary>
        /// Gets or sets the total revenue.
        /// </summary>
        /// <value>
        /// The total revenue.
        /// </value>
        public decimal? TotalRevenue { get; set; }

        /// <summary>
        /// Gets or sets the total paid.
        /// </summary>
        /// <value>
        /// The total paid.
        /// </value>
        public decimal? TotalPaid { get; set; }

        /// <summary>
        /// Gets or sets the other paid.
        /// </summary>
        /// <value>
        /// The other paid.
        /// </value>
        public decimal? OtherPaid { get; set; }

        /// <summary>
        /// Gets or sets the customs status.
        /// </summary>
        /// <value>
        /// The customs status.
        /// </value>
        public string CustomsStatus { get; set; }

        /// <summary>
        /// Gets or sets the master ucr.
        /// </summary>
        /// <value>
        /// The master ucr.
        /// </value>
        public string MasterUcr { get; set; }

        /// <summary>
        /// Gets or sets the warehouse id.
        /// </summary>
        /// <value>
        /// The warehouse id.
        /// </value>
        public string WarehouseId { get; set; }

        /// <summary>
        /// Gets or sets the airport of loading.
        /// </summary>
        /// <value>
        /// The airport of loading.
        /// </value>
        public string AirportOfLoading { get; set; }

        /// <summary>
        /// Gets or sets the goods location.
        /// </summary>
        /// <value>
        /// The goods location.
        /// </value>
        public string GoodsLocation { get; set; }

        /// <summary>
        /// Gets or sets the representation.
        /// </summary>
        /// <value>
        /// The representation.
        /// </value>
        public string Representation { get; set; }

        /// <summary>
        /// Gets or sets the created by.
        /// </summary>
        /// <value>
        /// The created by.
        /// </value>
        public string CreatedBy { get; set; }

        /// <summary>
        /// Gets or sets the created date.
        /// </summary>
        /// <value>
        /// The created date.
        /// </value>
        public DateTime CreatedDate { get; set; }

        /// <summary>
        /// Gets or sets the modified by.
        /// </summary>
        /// <value>
        /// The modified by.
        /// </value>
        public string ModifiedBy { get; set; }

        /// <summary>
        /// Gets or sets the modified on.
        /// </summary>
        /// <value>
        /// The modified on.
        /// </value>
        public DateTime? ModifiedOn { get; set; }

        /// <summary>
        /// Gets or sets the border transport mode.
        /// </summary>
        /// <value>
        /// The border transport mode.
        /// </value>
        public string BorderTransportMode { get; set; }

        /// <summary>
        /// Gets or sets the local reference number.
        /// </summary>
        /// <value>
        /// The local reference number.
        /// </value>
        public string LocalReferenceNumber {get; set;}

        /// <summary>
        /// Gets or sets a value indicating whether [test declaration].
        /// </summary>
        /// <value>
        /// <c>true</c> if [test declaration]; otherwise, <c>false</c>.
        /// </value>
        public bool TestDeclaration { get; set; }

        /// <summary>
        /// Gets or sets number of items.
        /// </summary>
        public int? NumberOfItems { get; set; }

        #endregion
    }
}
