using System;
using System.Data;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel {
    ///<summary>
    /// Table to capture Access Rights
    ///</summary>
    [Serializable]
    public sealed class AccessRight : AccessRightDataRow {

        // For internal use only.
        private AccessRight() : this(null) { }

        /// <summary>
        /// Initializes a new <see cref="AccessRight" />.
        /// </summary>
        public AccessRight(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
    }
}
