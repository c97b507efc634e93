/*
 * Maps a row of [System].[CrmNctsDefault] that holds per-account NCTS defaults: whether the
 * account is the movement principal, and a declaration trader identity string. The caller assigns
 * the Guid key because autoIncrement is false.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Ncts.PetaPoco.Domain
{
    [TableName( "[System].[CrmNctsDefault]" )]
    [PrimaryKey( "CrmNctsDefaultID", autoIncrement = false )]
    public class CrmNctsDefaultPoco
    {
        [Column( "CrmNctsDefaultID" )]
        public Guid CrmNctsDefaultId { get; set; }

        [Column("AccountID")]
        public Guid AccountId { get; set; }

        [Column( "IsMovementPrincipal" )]
        public bool IsMovementPrincipal { get; set; }

        [Column("NctsDeclarationTraderIdentity")]
        public string NctsDeclarationTraderIdentity { get; set; }

        [Column("RowVersion")]
        public int RowVersion { get; set; }


    }
}
