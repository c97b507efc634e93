/*
 * Maps rows of the Cds.CdsDeclarationTemplates table with a template's identity, account, name,
 * creator and description, but without header content. AccountId is nullable, so a template may
 * belong to no account.
 */
using System;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.Pocos
{
    [global::PetaPoco.TableName("[Cds].[CdsDeclarationTemplates]")]
    [global::PetaPoco.PrimaryKey("CdsDeclarationTemplateID", AutoIncrement = false)]
    public class CdsDeclarationTemplateInformationPoco
    {
        [global::PetaPoco.Column("CdsDeclarationTemplateID")]
        public Guid CdsDeclarationTemplateId { get; set; }
        [global::PetaPoco.Column("CdsInternalDeclarationTypeID")]
        public Guid CdsInternalDeclarationTypeId { get; set; }
        [global::PetaPoco.Column("AccountID")]
        public Guid? AccountId { get; set; }
        [global::PetaPoco.Column("Name")]
        public string Name { get; set; }
        [global::PetaPoco.Column("CreatedBy")]
        public string CreatedBy { get; set; }
        /// <summary>
        /// The Description column is exposed as TemplateDescription.
        /// </summary>
        [global::PetaPoco.Column("Description")]
        public string TemplateDescription { get; set; }
    }
}
