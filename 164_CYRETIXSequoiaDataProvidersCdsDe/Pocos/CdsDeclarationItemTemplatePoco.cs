/*
 * Maps a row of Cds.CdsDeclarationItemTemplate: one item of a declaration template, tied to its
 * parent by CdsDeclarationTemplateId, with the item content held as a string in ItemData.
 */
using System;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.Pocos
{
    [global::PetaPoco.TableName("[Cds].[CdsDeclarationItemTemplate]")]
    [global::PetaPoco.PrimaryKey("CdsDeclarationItemTemplateID", AutoIncrement = false)]
    public class CdsDeclarationItemTemplatePoco
    {
        [global::PetaPoco.Column("CdsDeclarationItemTemplateID")]
        public Guid CdsDeclarationItemTemplateId { get; set; }
        [global::PetaPoco.Column("CdsDeclarationTemplateID")]
        public Guid CdsDeclarationTemplateId { get; set; }
        [global::PetaPoco.Column("ItemData")]
        public string ItemData { get; set; }
    }
}
