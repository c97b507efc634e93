/*
 * Typed row for NCTS fallback data; it adds only constructors to NctsFallBackDataRow.
 */
using System;
using System.Data;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    [Serializable]
    public sealed class NctsFallBack : NctsFallBackDataRow
    {
        #region · Constructors ·

        private NctsFallBack() : this(null) { }

        public NctsFallBack(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        #endregion
    }
}
