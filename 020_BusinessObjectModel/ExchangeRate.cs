/*
 * Sealed concrete row type for exchange rates; the table builds it from a DataRowBuilder and it
 * inherits every column.
 */
using System;
using System.Data;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    [Serializable]
    public sealed class ExchangeRate : ExchangeRateDataRow
    {
        /// <summary>
        /// Chains to the public constructor with a null builder.
        /// </summary>
        private ExchangeRate()
            : this(null)
        {
        }

        public ExchangeRate(DataRowBuilder pRowBuilder)
            : base(pRowBuilder)
        {
        }
    }
}
