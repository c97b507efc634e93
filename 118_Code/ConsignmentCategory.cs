/*
 * Typed row class for consignment categories; the data table creates instances through the public
 * builder constructor, and the private constructor forwards a null builder.
 */
using System;
using System.Data;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.DataProviders.Quanebex.DevForce {
    [Serializable]
    public sealed class ConsignmentCategory : ConsignmentCategoryDataRow {

        private ConsignmentCategory() : this(null) {}

        public ConsignmentCategory (System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) {}
    }
}
