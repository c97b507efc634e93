/*
 * PetaPoco mapping of the [Ics].[IcsDeclarationTemplate] table: a named, described template with
 * an optional account id for each party and its house data held as one string.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Ics.PetaPoco.Pocos
{
    [TableName("[Ics].[IcsDeclarationTemplate]")]
    [PrimaryKey("IcsDeclarationTemplateID", autoIncrement = false)]
    public class IcsDeclarationTemplatePoco
    {
        [Column("IcsDeclarationTemplateID")]
        public Guid IcsDeclarationTemplateId { get; set; }

        [Column("Name")]
        public string Name { get; set; }

        [Column("Description")]
        public string Description { get; set; }

        [Column("ConsignorAccountID")]
        public Guid? ConsignorAccountId { get; set; }

        [Column("ConsigneeAccountID")]
        public Guid? ConsigneeAccountId { get; set; }

        [Column("CarrierAccountID")]
        public Guid? CarrierAccountId { get; set; }

        [Column("DeclarantAccountID")]
        public Guid? DeclarantAccountId { get; set; }

        [Column("RepresentativeAccountID")]
        public Guid? RepresentativeAccountId { get; set; }

        /// <summary>
        /// One text column; this type does not parse it.
        /// </summary>
        [Column("HouseData")]
        public string HouseData { get; set; }

        [Column("ModifiedBy")]
        public Guid? ModifiedBy { get; set; }
    }
}
