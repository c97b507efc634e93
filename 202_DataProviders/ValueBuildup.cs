/*
 * Concrete ValueBuildup row type, created either by its table through DataRowBuilder or by Create
 * for a given SadHeader.
 */
using System;
using System.Data;
using System.Transactions;

using FensaFen.Persistence;
using FensaFen.Util;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
    [Serializable]
    public sealed class ValueBuildup : ValueBuildupDataRow {

        private ValueBuildup() : this(null) { }

        public ValueBuildup(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        /// <summary>
        /// Creates the row with the header's PersistenceManager and then links it to that header.
        /// </summary>
        internal static ValueBuildup Create(SadHeader relatedSadHeader) {
            var obj = Create<ValueBuildup>(((Entity)relatedSadHeader).PersistenceManager);
            obj.SadHeader = relatedSadHeader;
            return obj;
        }
    }
}
