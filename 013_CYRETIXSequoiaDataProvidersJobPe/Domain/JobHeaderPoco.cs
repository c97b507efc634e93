/*
 * Maps the Job.JobHeader table. It holds references to the job type, shipment, parties, locations,
 * currency, team and community transit, along with packages, weights, charges, status flags and
 * audit fields. No property has a Column attribute, so each one maps to the column with exactly
 * its name, which is why these names end in ID.
 */
namespace CYRETIX.Sequoia.DataProviders.Job.PetaPoco.Domain
{
    using System;

    using global::PetaPoco;

	[TableName("[Job].[JobHeader]")]
    [PrimaryKey("JobHeaderID", AutoIncrement = false)]
    public class JobHeaderPoco
    {
        /// <summary>
        /// The caller supplies this key, because AutoIncrement is false.
        /// </summary>
        public Guid JobHeaderID { get; set; }

        public Guid JobTypeID { get; set; }

        /// <summary>
        /// Nullable Guid references may be left empty, while plain Guids such as CustomerAccountID
        /// and JobTypeID always hold a value.
        /// </summary>
        public Guid? ShipmentID { get; set; }

        public Guid CustomerAccountID { get; set; }

        public Guid? ConsignorAccountID { get; set; }

        public Guid? ConsigneeAccountID { get; set; }

        public Guid? OriginUnLocationID { get; set; }

        public Guid? DestinationUnLocationID { get; set; }

        public Guid? CurrencyID { get; set; }

        public Guid? TeamID { get; set; }

        public Guid? CommunityTransitID { get; set; }

        public string CustomsAuthorisationReference { get; set; }

        public string JobReference { get; set; }

        public int? Packages { get; set; }

        public double? GrossWeight { get; set; }

        public decimal? FreightCharges { get; set; }

        public decimal? TransportCosts { get; set; }

        public string GoodsDescription { get; set; }

        public string UniqueConsignmentReference { get; set; }

        public bool IsPendingDisassociation { get; set; }

        public bool IsPendingDepAmendment { get; set; }

        public DateTime? Finalised { get; set; }

        public bool IsDeleted { get; set; }

        public DateTime CreatedOn { get; set; }

        public Guid CreatedBy { get; set; }

        public Guid ModifiedBy { get; set; }

        public DateTime ModifiedOn { get; set; }

        public decimal? ChargeableWeight { get; set; }

        public Int32 RowVersion { get; set; }
    }
}
