/*
 * A typed data row with no members of its own. Its only constructor takes a DataRowBuilder and
 * passes it to the base row.
 */
using System;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    [Serializable]
    public sealed class AllowedDocumentStatus : AllowedDocumentStatusDataRow
    {
        // FOR CODEGEN USE ONLY
        private AllowedDocumentStatus() : this(null) { }

        /// <summary>
        /// The owning DataTable calls this constructor when it builds a new row.
        /// </summary>
        public AllowedDocumentStatus(System.Data.DataRowBuilder pRowBuilder)
            : base(pRowBuilder)
        {
        }
    }
}
