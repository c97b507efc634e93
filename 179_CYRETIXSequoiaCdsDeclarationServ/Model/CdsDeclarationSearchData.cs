/*
 * Holds a flattened declaration row for searching and listing, with parties reduced to name
 * strings and several coded values held as text.
 */
using System;

using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.CdsDeclarationService.Model
{
    internal class CdsDeclarationSearchData : ICdsDeclarationSearchData
    {
        public Guid CdsDeclarationId { get; set; }
        public string DeclarationType { get; set; }
        public string DeclarationUcr { get; set; }
        public string BadgeCode { get; set; }
        /// <summary>
        /// Each party is only a name string here, rather than the party objects used on the full
        /// declaration.
        /// </summary>
        public string ConsigneeName { get; set; }
        public string ConsignorName { get; set; }
        public string ImporterName { get; set; }
        public string ExporterName { get; set; }
        public string SellerName { get; set; }
        public string BuyerName { get; set; }
        public string RepresentativeName { get; set; }
        public string JobReference { get; set; }
        public string TraderReference { get; set; }
        public string Master { get; set; }
        public string House { get; set; }
        public string SplitReferenceNumber { get; set; }
        public string EntryNumber { get; set; }
        public string MovementReferenceNumber { get; set; }
        public DateTime? EntryAcceptanceTime { get; set; }
        public DateTime? TaxPointDate { get; set; }
        public string Route { get; set; }
        public string StatusOfExportEntry { get; set; }
        public decimal? TotalDuty { get; set; }
        public decimal? DutyPaid { get; set; }
        public decimal? TotalVat { get; set; }
        public decimal? VatPaid { get; set; }
        public decimal? TotalOther { get; set; }
        public decimal? OtherPaid { get; set; }
        public decimal? TotalRevenue { get; set; }
        /// <summary>
        /// TotalPaid has no counterpart on CdsDeclarationData in this model.
        /// </summary>
        public decimal? TotalPaid { get; set; }
        public string CustomsStatus { get; set; }
        public string MasterUcr { get; set; }
        public string WarehouseId { get; set; }
        public string AirportOfLoading { get; set; }
        public string GoodsLocation { get; set; }
        /// <summary>
        /// Representation, CreatedBy, ModifiedBy and BorderTransportMode are strings here but
        /// numeric or Guid values on CdsDeclarationData, so values need converting when moving
        /// between the two.
        /// </summary>
        public string Representation { get; set; }
        public string CreatedBy { get; set; }
        /// <summary>
        /// CreatedDate is non-nullable, while ModifiedOn is nullable, so an unmodified row has no
        /// modification time.
        /// </summary>
        public DateTime CreatedDate { get; set; }
        public string ModifiedBy { get; set; }
        public DateTime? ModifiedOn { get; set; }
        public string BorderTransportMode { get; set; }
        public string LocalReferenceNumber { get; set; }
        public bool TestDeclaration { get; set; }
        /// <summary>
        /// Nullable, so a missing count stays distinct from zero items.
        /// </summary>
        public int? NumberOfItems { get; set; }
    }
}
