using System;
using System.Data;
using System.Data.Common;
using System.Xml.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
    /// <summary>
    /// A strong-typed DataRow class.
    /// </summary>
    [System.Serializable]
    public sealed class TaxRate : TaxRateDataRow {

        private TaxRate() : this(null) { }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="pRowBuilder">
        /// The <see cref="DataRowBuilder" /> that is used to construct this row.
        /// </param>
        public TaxRate(DataRowBuilder pRowBuilder)
            : base(pRowBuilder) {
        }
    }
}
