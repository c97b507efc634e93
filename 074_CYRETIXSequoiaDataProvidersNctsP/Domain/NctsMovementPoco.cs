/*
 * Maps one row of the [Ncts].[NctsMovement] table for PetaPoco, and the Column attribute binds
 * each property to its column. The primary key is a Guid with autoIncrement off, so PetaPoco
 * fetches no generated key after an insert, and NctsMovementId must be set first or Guid.Empty is
 * written. Nullable properties match columns that may hold NULL. The non-nullable ones (IsDeleted,
 * MovementType, CreatedBy, CreatedOn, Rowversion) are written with false, 0, Guid.Empty or
 * DateTime.MinValue when left unset.
 */
using System;

namespace CYRETIX.Sequoia.DataProviders.Ncts.PetaPoco.Domain
{
    [global::PetaPoco.TableName("[Ncts].[NctsMovement]")]
    [global::PetaPoco.PrimaryKey("NctsMovementID", autoIncrement = false)]
    public class NctsMovementPoco
    {
        [global::PetaPoco.Column("NctsMovementID")]
        public Guid NctsMovementId { get; set; }

        [global::PetaPoco.Column("DispatchCountryID")]
        public Guid? DispatchCountryId { get; set; }

        [global::PetaPoco.Column("DestinationCountryID")]
        public Guid? DestinationCountryId { get; set; }

        [global::PetaPoco.Column("ConsignorID")]
        public Guid? ConsignorId { get; set; }

        [global::PetaPoco.Column("ConsigneeID")]
        public Guid? ConsigneeId { get; set; }

        [global::PetaPoco.Column("TransportModeID")]
        public Guid? TransportModeId { get; set; }

        [global::PetaPoco.Column("TransportCountryID")]
        public Guid? TransportCountryId { get; set; }

        [global::PetaPoco.Column("NctsStatusID")]
        public Guid? NctsStatusId { get; set; }

        [global::PetaPoco.Column("FallbackID")]
        public Guid? FallbackId { get; set; }

        [global::PetaPoco.Column("LocalReference")]
        public string LocalReference { get; set; }

        [global::PetaPoco.Column("MovementReference")]
        public string MovementReference { get; set; }

        [global::PetaPoco.Column("TransportIdentity")]
        public string TransportIdentity { get; set; }

        [global::PetaPoco.Column("StatusDateTime")]
        public DateTime? StatusDateTime { get; set; }

        [global::PetaPoco.Column("FallbackDateTime")]
        public DateTime? FallbackDateTime { get; set; }

        [global::PetaPoco.Column("WriteOffDate")]
        public DateTime? WriteOffDate { get; set; }

        [global::PetaPoco.Column("IntoTransitDate")]
        public DateTime? IntoTransitDate { get; set; }

        [global::PetaPoco.Column("GoodsReleaseDate")]
        public DateTime? GoodsReleaseDate { get; set; }

        /// <summary>
        /// A bool flag stored on the row, so setting it does not remove the row from the table.
        /// </summary>
        [global::PetaPoco.Column("IsDeleted")]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Stored as a raw int, and this class attaches no enum to its values.
        /// </summary>
        [global::PetaPoco.Column("MovementType")]
        public int MovementType { get; set; }

        [global::PetaPoco.Column("CreatedBy")]
        public Guid CreatedBy { get; set; }
        
        [global::PetaPoco.Column("CreatedOn")]
        public DateTime CreatedOn { get; set; }

        [global::PetaPoco.Column("ModifiedBy")]
        public Guid? ModifiedBy { get; set; }
        
        [global::PetaPoco.Column("ModifiedOn")]
        public DateTime? ModifiedOn { get; set; }

        /// <summary>
        /// Property and column are both spelled Rowversion, unlike the RowVersion members of the
        /// other table classes.
        /// </summary>
        [global::PetaPoco.Column("Rowversion")]
        public int Rowversion { get; set; }
    }
}
