/*
 * PetaPoco mapping of a [Job].[JobHeader] row. It holds the job type and customer ids and optional
 * shipment, party, location, currency, team and transit links. It also holds the reference, cargo
 * figures, pending flags, finalisation time and audit fields. The link ids carry Column
 * attributes, while the rest map by property name because the class has no ExplicitColumns
 * attribute.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco.Models
{
    [TableName("[Job].[JobHeader]")]
    [PrimaryKey("JobHeaderId", autoIncrement = false)]
    public class JobHeaderPoco
    {
        [Column("JobHeaderID")]
        public Guid JobHeaderId { get; set; }

        [Column("JobTypeID")]
        public Guid JobTypeId { get; set; }

        /// <summary>
        /// This is nullable, so a job may have no shipment id, whereas JobTypeID and
        /// CustomerAccountID are always present.
        /// </summary>
        [Column("ShipmentID")]
        public Guid? ShipmentId { get; set; }

        [Column("CustomerAccountID")]
        public Guid CustomerAccountId { get; set; }

        [Column("ConsignorAccountID")]
        public Guid? ConsignorAccountId { get; set; }

        [Column("ConsigneeAccountID")]
        public Guid? ConsigneeAccountId { get; set; }

        [Column("OriginUnLocationID")]
        public Guid? OriginUnLocationId { get; set; }

        [Column("DestinationUnLocationID")]
        public Guid? DestinationUnLocationId { get; set; }

        [Column("CurrencyID")]
        public Guid? CurrencyId { get; set; }

        [Column("TeamID")]
        public Guid? TeamId { get; set; }

        [Column("CommunityTransitID")]
        public Guid? CommunityTransitId { get; set; }

        /// <summary>
        /// From here on no Column attributes are used, so each column name must match its property
        /// name.
        /// </summary>
        public string JobTypeBuilderKey { get; set; }

        public bool IsExport { get; set; }

        public bool IsImport { get; set; }

        public string JobReference { get; set; }

        /// <summary>
        /// Packages, GrossWeight, FreightCharges and TransportCosts are nullable, so an unknown
        /// figure stays NULL instead of zero.
        /// </summary>
        public int? Packages { get; set; }

        public double? GrossWeight { get; set; }

        public decimal? FreightCharges { get; set; }

        public decimal? TransportCosts { get; set; }

        public string GoodsDescription { get; set; }

        public string UniqueConsignmentReference { get; set; }

        public bool IsPendingDisassociation { get; set; }

        public bool IsPendingDepAmendment { get; set; }

        /// <summary>
        /// NULL means no finalisation time is recorded.
        /// </summary>
        public DateTime? Finalised { get; set; }

        public bool IsDeleted { get; set; }

        public DateTime CreatedOn { get; set; }

        public Guid CreatedBy { get; set; }

        public DateTime ModifiedOn { get; set; }

        public Guid ModifiedBy { get; set; }

        /// <summary>
        /// This is a plain int column with no version attribute.
        /// </summary>
        public int RowVersion { get; set; }
    }
}
