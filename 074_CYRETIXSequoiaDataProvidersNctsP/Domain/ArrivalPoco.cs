/*
 * Maps one row of [Ncts].[Arrival] for PetaPoco, linking an arrival to its NCTS movement, its
 * status and an optional presentation customs office. The key is declared with autoIncrement
 * false, so the ArrivalId Guid has to be set by the caller before an insert. Events in EventPoco
 * point back to an arrival through ArrivalID.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Ncts.PetaPoco.Domain
{
    [TableName( "[Ncts].[Arrival]" )]
    [PrimaryKey( "ArrivalID", autoIncrement = false )]
    // ReSharper disable InconsistentNaming
    public class ArrivalPoco
    {
        /// <summary>
        /// With autoIncrement false, PetaPoco uses this value as given rather than reading a
        /// generated key back after an insert.
        /// </summary>
        [Column( "ArrivalID" )]
        public Guid ArrivalId { get; set; }

        [Column( "NctsMovementID" )]
        public Guid NctsMovementId { get; set; }

        [Column( "ArrivalStatusID" )]
        public Guid ArrivalStatusId { get; set; }

        /// <summary>
        /// Nullable, so an arrival row can exist without a presentation office.
        /// </summary>
        [Column( "PresentationCustomsOfficeID" )]
        public Guid? PresentationCustomsOfficeId { get; set; }

        [Column( "DeclarantTradersIdentity" )]
        public string DeclarantTradersIdentity { get; set; }

        [Column( "CustomsSubPlace" )]
        public string CustomsSubPlace { get; set; }

        [Column( "ArrivalNotificationPlace" )]
        public string ArrivalNotificationPlace { get; set; }

        [Column( "AgreedLocationCode" )]
        public string AgreedLocationCode { get; set; }

        [Column( "AgreedLocationOfGoods" )]
        public string AgreedLocationOfGoods { get; set; }

        [Column("AuthorisedLocationOfGoods")]
        public string AuthorisedLocationOfGoods { get; set; }

        [Column( "NotificationDate" )]
        public DateTime? NotificationDate { get; set; }

        [Column( "IsSimplifiedProcedure" )]
        public bool? IsSimplifiedProcedure { get; set; }

        /// <summary>
        /// IsDeleted is a plain flag column, and nothing in this class filters rows by it.
        /// </summary>
        [Column( "IsDeleted" )]
        public bool IsDeleted { get; set; }

        [Column( "CreatedOn" )]
        public DateTime CreatedOn { get; set; }

        [Column( "CreatedBy" )]
        public Guid CreatedBy { get; set; }

        /// <summary>
        /// The modification audit values are nullable while CreatedOn and CreatedBy are not, so a
        /// row can lack them.
        /// </summary>
        [Column( "ModifiedOn" )]
        public DateTime? ModifiedOn { get; set; }

        [Column( "ModifiedBy" )]
        public Guid? ModifiedBy { get; set; }

        /// <summary>
        /// RowVersion is mapped as an ordinary int column, and no concurrency check is declared on
        /// it here.
        /// </summary>
        [Column( "RowVersion" )]
        public int RowVersion { get; set; }

        [Column( "NctsArrivalStatusDescription" )]
        public string NctsArrivalStatusDescription { get; set; }
    }
}
