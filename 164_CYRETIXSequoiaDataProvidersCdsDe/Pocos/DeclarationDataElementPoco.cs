/*
 * Maps rows of [Cds].[CdsDeclarationDataElement] through PetaPoco. Each row gives a data element's
 * name, its DataElementNumber and SadBoxNumber strings, and four flags.
 */
namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.Pocos
{
    using System;
    using global::PetaPoco;

    [TableName("[Cds].[CdsDeclarationDataElement]")]
    [PrimaryKey("DeclarationDataElementID", autoIncrement = false)]
    public class DeclarationDataElementPoco
    {
        /// <summary>
        /// The caller supplies the key, because autoIncrement is false and the database does not
        /// generate it.
        /// </summary>
        [Column("DeclarationDataElementID")]
        public Guid DeclarationDataElementId { get; set; }

        [Column("DataElementName")]
        public string DataElementName { get; set; }

        [Column("DataElementNumber")]
        public string DataElementNumber { get; set; }

        [Column("SadBoxNumber")]
        public string SadBoxNumber { get; set; }

        /// <summary>
        /// The four flags are independent columns. This class enforces no combination, so a row may
        /// have both IsImport and IsExport true, or both IsHeader and IsItem true.
        /// </summary>
        [Column("IsImport")]
        public bool IsImport { get; set; }

        [Column("IsExport")]
        public bool IsExport { get; set; }

        [Column("IsHeader")]
        public bool IsHeader { get; set; }

        [Column("IsItem")]
        public bool IsItem { get; set; }
    }
}
