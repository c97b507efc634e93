/*
 * Sealed concrete row type for exchange rate types, which ExchangeRateTypeDataTable builds from a
 * DataRowBuilder.
 */
using System;
using System.Data;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    [Serializable]
    public sealed class ExchangeRateType : ExchangeRateTypeDataRow
    {
        private ExchangeRateType()
            : this(null)
        {
        }

        public ExchangeRateType(DataRowBuilder pRowBuilder)
            : base(pRowBuilder)
        {
        }
    }
}
