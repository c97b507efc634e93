/*
 * Concrete consolidation category row, which the typed table creates through a row builder.
 */
using System;
using System.Data;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    [Serializable]
    public sealed class ConsolidationCategory : ConsolidationCategoryDataRow
    {
        private ConsolidationCategory() : this(null) { }

        public ConsolidationCategory(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        public override string ToString()
        {
            // The display text is the Description column, read through any get interceptor.
            return Description;
        }
    }
}
