/*
 * Maps a full Cds.CdsDeclarationTemplate row, including its HeaderData content. Item rows in
 * CdsDeclarationItemTemplate point back to it through CdsDeclarationTemplateId.
 */
using System;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.Pocos
{
    [global::PetaPoco.TableName("[Cds].[CdsDeclarationTemplate]")]
    [global::PetaPoco.PrimaryKey("CdsDeclarationTemplateID", AutoIncrement = false)]
    public class CdsDeclarationTemplatePoco
    {
        [global::PetaPoco.Column("CdsDeclarationTemplateID")]
        public Guid CdsDeclarationTemplateId { get; set; }
        /// <summary>
        /// The column CdsInternalDeclarationTypeID surfaces as InternalDeclarationTypeId.
        /// </summary>
        [global::PetaPoco.Column("CdsInternalDeclarationTypeID")]
        public Guid InternalDeclarationTypeId { get; set; }
        [global::PetaPoco.Column("AccountID")]
        public Guid? AccountId { get; set; }
        [global::PetaPoco.Column("Name")]
        public string Name { get; set; }
        [global::PetaPoco.Column("Description")]
        public string Description { get; set; }
        [global::PetaPoco.Column("HeaderData")]
        public string HeaderData { get; set; }
        [global::PetaPoco.Column("CreatedBy")]
        public Guid CreatedBy { get; set; }
        /// <summary>
        /// This is a plain Column, not PetaPoco's VersionColumn, so PetaPoco compares nothing on
        /// update.
        /// </summary>
        [global::PetaPoco.Column("RowVersion")]
        public int RowVersion { get; set; }
    }
}
