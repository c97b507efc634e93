/*
 * Maps a row of [Ncts].[MovementGuarantee], which ties an NCTS movement to a transit guarantee
 * with a status and a reference, along with audit columns and a deleted flag. The caller sets the
 * Guid key because autoIncrement is false.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Ncts.PetaPoco.Domain
{
    [TableName( "[Ncts].[MovementGuarantee]" )]
    [PrimaryKey( "MovementGuaranteeID", autoIncrement = false )]
    public class MovementGuaranteePoco
    {
        [Column( "MovementGuaranteeID" )]
        public Guid MovementGuaranteeId { get; set; }

        [Column( "NctsMovementID" )]
        public Guid NctsMovementId { get; set; }

        [Column( "TransitGuaranteeID" )]
        public Guid TransitGuaranteeId { get; set; }

        [Column( "MovementGuaranteeStatusID" )]
        public Guid MovementGuaranteeStatusId { get; set; }

        [Column( "Reference" )]
        public string Reference { get; set; }

        [Column( "CreatedOn" )]
        public DateTime CreatedOn { get; set; }

        [Column( "CreatedBy" )]
        public Guid CreatedBy { get; set; }

        [Column( "ModifiedOn" )]
        public DateTime? ModifiedOn { get; set; }

        [Column( "ModifiedBy" )]
        public Guid? ModifiedBy { get; set; }

        [Column( "IsDeleted" )]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// This flag is non-nullable, so every row states whether the guarantee is added to the
        /// NCTS declaration.
        /// </summary>
        [Column("AddGuaranteeToNctsDeclaration")]
        public bool AddGuaranteeToNctsDeclaration { get; set; }
    }
}
