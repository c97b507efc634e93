namespace CYRETIX.Sequoia.DataProviders.Quanebex.DevForce {
    using System;
    using System.Data;
    using System.Data.Common;

	using FensaFen.Rdb;
	using FensaFen.Util;
	using FensaFen.Persistence;
	using FensaFen.Persistence.Rdb;

	using CYRETIX.Sequoia.DevForce.Filtering;
    

    
    [Serializable()]
    public sealed class ErtsInventoryStatus : ErtsInventoryStatusDataRow {
    
        // Private constructor is only used by the framework
        // when calling MakeADataRowOfTheRightType method.
        private ErtsInventoryStatus() : this(
            (System.Data.DataRowBuilder) null) {
        }

        public ErtsInventoryStatus(System.Data.DataRowBuilder pRowBuilder) : base (pRowBuilder){
        }
    }
} // End of namespace CYRETIX.Sequoia.DataProviders.Quanebex.DevForce
