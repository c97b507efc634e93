/*
 * Typed data-row entity that adds only constructors; all columns and behaviour come from
 * DepStateDataRow.
 */
using System;
using CYRETIX.Sequoia.Common.Resources;


namespace CYRETIX.Sequoia.BusinessObjectModel
{
    [Serializable]
    public sealed class DepState : DepStateDataRow
    {
        #region ..ctor

        private DepState() : this(null) { }

        public DepState(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        #endregion
    }
}
