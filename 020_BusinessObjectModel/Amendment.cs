/*
 * A data row for one amendment attached to a header row, with a factory that creates the row and
 * links it to that header.
 */
using System;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    [Serializable]
    public sealed class Amendment : AmendmentDataRow
    {
        // FOR CODEGEN USE ONLY
        private Amendment() : this(null) { }

        public Amendment(System.Data.DataRowBuilder pRowBuilder)
            : base(pRowBuilder)
        {
        }

        internal static Amendment Create(SadHeader headerToRelateTo)
        {
            // The header's persistence manager is read first, so a null header throws here before
            // any row is created.
            Amendment newAmendment = CYRETIXBusinessObject.Create<Amendment>(headerToRelateTo.PersistenceManager);
            newAmendment.SadHeader = headerToRelateTo;

            return newAmendment;
        }
    }
}
