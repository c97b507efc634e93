/*
 * A data row type whose Code and Name values are re-declared from the base row so that grid-column
 * attributes can be attached to them. The row's text form is its Code.
 */
using System;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    [Serializable]
    public sealed class AIStatementCode : AIStatementCodeDataRow
    {
        // FOR CODEGEN USE ONLY
        private AIStatementCode() : this(null) { }

        public AIStatementCode(System.Data.DataRowBuilder pRowBuilder)
            : base(pRowBuilder)
        {
        }

        /// <summary>
        /// These overrides add only the grid-column attribute. The getters return the base values
        /// unchanged.
        /// </summary>
        [EntityListGridColumn(true, 10, 50)]
        public override string Code
        {
            get
            {
                return base.Code;
            }
        }

        [EntityListGridColumn(true, 20, 350)]
        public override string Name
        {
            get
            {
                return base.Name;
            }
        }

        public override string ToString()
        {
            // Returns an empty string when Code is null, so the text of a row is never null.
            return Code ?? string.Empty;
        }
    }
}
