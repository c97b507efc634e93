/*
 * Maps one header row of [Ncts].[NctsUnloadingRemarksHeader] for PetaPoco, linking a movement, a
 * declaration header, a presentation customs office and a destination trader by Guid. Items are
 * stored separately as NctsUnloadingRemarksItemPoco rows that point back through
 * NctsUnloadingRemarksHeaderId. The key is a Guid with autoIncrement off, so it must be set before
 * an insert.
 */
using System;

namespace CYRETIX.Sequoia.DataProviders.Ncts.PetaPoco.Domain
{
    [global::PetaPoco.TableName("[Ncts].[NctsUnloadingRemarksHeader]")]
    [global::PetaPoco.PrimaryKey("NctsUnloadingRemarksHeaderID", autoIncrement = false)]
    public class NctsUnloadingRemarksPoco
    {
        [global::PetaPoco.Column("NctsUnloadingRemarksHeaderID")]
        public Guid NctsUnloadingRemarksHeaderId { get; set; }

        [global::PetaPoco.Column("NctsMovementID")]
        public Guid NctsMovementId { get; set; }

        [global::PetaPoco.Column("NctsDeclarationHeaderID")]
        public Guid NctsDeclarationHeaderId { get; set; }

        [global::PetaPoco.Column("NationalityOfMeansOfTransportAtDepartureID")]
        public Guid? NationalityOfMeansOfTransportAtDepartureId { get; set; }

        [global::PetaPoco.Column("PresentationCustomsOfficeID")]
        public Guid PresentationCustomsOfficeId { get; set; }

        /// <summary>
        /// The trader is held only as an id here, whereas NctsUnloadingRemarksData carries a full
        /// party object, so converting between the two must supply or read the party separately.
        /// </summary>
        [global::PetaPoco.Column("DestinationTraderID")]
        public Guid DestinationTraderId { get; set; }

        [global::PetaPoco.Column("IdentityOfMeansOfTransportAtDeparture")]
        public string IdentityOfMeansOfTransportAtDeparture { get; set; }

        [global::PetaPoco.Column("TotalNumberOfItems")]
        public int? TotalNumberOfItems { get; set; }

        [global::PetaPoco.Column("TotalNumberOfPackages")]
        public int? TotalNumberOfPackages { get; set; }

        [global::PetaPoco.Column("TotalGrossMass")]
        public decimal? TotalGrossMass { get; set; }

        /// <summary>
        /// A nullable bool, so NULL stays distinct from false. UnloadingCompletion and Conform
        /// below are required bools and are written as false when unset.
        /// </summary>
        [global::PetaPoco.Column("StateOfSeals")]
        public bool? StateOfSeals { get; set; }

        [global::PetaPoco.Column("UnloadingRemarks")]
        public string UnloadingRemarks { get; set; }

        [global::PetaPoco.Column("UnloadingCompletion")]
        public bool UnloadingCompletion { get; set; }

        [global::PetaPoco.Column("Conform")]
        public bool Conform { get; set; }

        [global::PetaPoco.Column("UnloadingDate")]
        public DateTime UnloadingDate { get; set; }

        [global::PetaPoco.Column("CreatedBy")]
        public Guid CreatedBy { get; set; }

        [global::PetaPoco.Column("CreatedOn")]
        public DateTime CreatedOn { get; set; }

        [global::PetaPoco.Column("ModifiedBy")]
        public Guid? ModifiedBy { get; set; }

        [global::PetaPoco.Column("ModifiedOn")]
        public DateTime? ModifiedOn { get; set; }

        [global::PetaPoco.Column("RowVersion")]
        public int RowVersion { get; set; }
    }
}
