/*
 * Maps a declaration type lookup row from [CDS].[CdsInternalDeclarationType]. Its
 * InternalDeclarationTypeId matches the column of the same name on CdsDeclarationPoco.
 */
using System;
using PetaPoco;

namespace CYRETIX.Archiving.SequoiaDataProvider.Pocos
{
    [TableName("[CDS].[CdsInternalDeclarationType]")]
    [PrimaryKey("CdsInternalDeclarationTypeID", autoIncrement = false)]
    public class CdsInternalDeclarationTypePoco
    {
        [Column(@"InternalDeclarationTypeID")]
        public Guid InternalDeclarationTypeId { get; set; }
        [Column(@"Code")]
        public string Code { get; set; }
        [Column(@"Description")]
        public string Description { get; set; }
        /// <summary>
        /// IsImport and IsExport are independent flags, so a type can read as import, export, both
        /// or neither.
        /// </summary>
        [Column(@"IsImport")]
        public bool IsImport { get; set; }
        [Column(@"IsExport")]
        public bool IsExport { get; set; }
        [Column(@"FriendlyDeclarationCode")]
        public string FriendlyDeclarationCode { get; set; }
    }
}
