using System;
using System.Data;

namespace CYRETIX.Sequoia.BusinessObjectModel {
    /// <summary>
    /// Represents a entity with a corresponding database table.
    /// </summary>
    [Serializable]
    public sealed class NctsProfileGuarantee : NctsProfileGuaranteeDataRow {
        private NctsProfileGuarantee() : this((DataRowBuilder)null) {
        }
    
        public NctsProfileGuarantee(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
        }
    }
}
