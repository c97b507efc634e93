/*
 * A typed data row that adds nothing to its base beyond a constructor that binds it to a
 * DataRowBuilder.
 */
using System;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    [Serializable]
    public sealed class AllowedCpc : AllowedCpcDataRow
    {
        // FOR CODEGEN USE ONLY
        private AllowedCpc() : this(null) { }

        public AllowedCpc(System.Data.DataRowBuilder pRowBuilder)
            : base(pRowBuilder)
        {
        }
    }
}
