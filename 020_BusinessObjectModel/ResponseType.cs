using System;
using FensaFen.Persistence;
using System.Data;
using FensaFen.Util;

using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Resources;
namespace CYRETIX.Sequoia.BusinessObjectModel {
    /// <summary>
    /// Represents a strongly named Row of a DataTable.
    /// </summary>
    [Serializable]
    public sealed class ResponseType : ResponseTypeDataRow {
        private ResponseType() : this(null) { }
        public ResponseType(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

    }
}
