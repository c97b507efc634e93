/*
 * A typed data row with no behaviour of its own. It can only be constructed from a DataRowBuilder.
 */
using System;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    [Serializable]
    public sealed class AllowedSubDivision : AllowedSubDivisionDataRow
    {
        // FOR CODEGEN USE ONLY
        private AllowedSubDivision() : this(null) { }

        public AllowedSubDivision(System.Data.DataRowBuilder pRowBuilder)
            : base(pRowBuilder)
        {
        }
    }
}
