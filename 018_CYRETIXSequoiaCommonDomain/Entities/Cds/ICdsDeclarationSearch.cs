/*
 * Describes a flattened, display-oriented record of a declaration. It holds party names instead of
 * party objects, and references, status text and payment totals as plain values. Some fields share
 * a name with ICdsDeclaration fields but have another type: CreatedBy and Representation are
 * strings here, and BorderTransportMode is a string rather than a nullable int. So values must be
 * converted when one is filled from the other.
 */
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds
{
    public interface ICdsDeclarationSearch : ISequoiaEntity, IUniqueIdentifier
    {
        string DeclarationType { get; set; }

        string DeclarationUcr { get; set; }

        string BadgeCode { get; set; }

        /// <summary>
        /// Each party appears only as a name string, so address or identification details cannot be
        /// read from this type.
        /// </summary>
        string ConsigneeName { get; set; }

        string ConsignorName { get; set; }

        string ImporterName { get; set; }

        string ExporterName { get; set; }

        string SellerName { get; set; }

        string BuyerName { get; set; }

        string RepresentativeName { get; set; }

        string JobReference { get; set; }

        string TraderReference { get; set; }

        /// <summary>
        /// Master, House and SplitReferenceNumber are free strings with no structure imposed here.
        /// </summary>
        string Master { get; set; }

        string House { get; set; }

        string SplitReferenceNumber { get; set; }

        string EntryNumber { get; set; }

        string MovementReferenceNumber { get; set; }

        DateTime? EntryAcceptanceTime { get; set; }

        DateTime? TaxPointDate { get; set; }

        string Route { get; set; }

        string StatusOfExportEntry { get; set; }

        /// <summary>
        /// The totals are nullable decimals stored as given; TotalPaid has no counterpart field on
        /// ICdsDeclaration.
        /// </summary>
        decimal? TotalDuty { get; set; }

        decimal? DutyPaid { get; set; }

        decimal? TotalVat { get; set; }

        decimal? VatPaid { get; set; }

        decimal? TotalOther { get; set; }

        decimal? OtherPaid { get; set; }

        decimal? TotalRevenue { get; set; }

        decimal? TotalPaid { get; set; }

        string CustomsStatus { get; set; }

        string MasterUcr { get; set; }

        string WarehouseId { get; set; }

        string AirportOfLoading { get; set; }

        string GoodsLocation { get; set; }

        string Representation { get; set; }

        /// <summary>
        /// CreatedBy is a string here, while the declaration holds it as a Guid.
        /// </summary>
        string CreatedBy { get; set; }

        DateTime CreatedDate { get; set; }

        string ModifiedBy { get; set; }

        DateTime? ModifiedOn { get; set; }

        string BorderTransportMode { get; set; }

        string LocalReferenceNumber { get; set; }

        /// <summary>
        /// TestDeclaration is a boolean flag shown next to the search fields.
        /// </summary>
        bool TestDeclaration { get; set; }

        /// <summary>
        /// NumberOfItems is nullable, so an unknown count is different from zero items.
        /// </summary>
        int? NumberOfItems { get; set; }
    }
}
