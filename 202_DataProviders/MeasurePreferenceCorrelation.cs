namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
    using System;
    using System.Data;
    using System.ComponentModel;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;
    using FensaFen.Util;

    // MeasurePreferenceCorrelationDataRow: built from the fuller copy (with its relations) in MeasurePreferenceCorrelationDataRow.cs
    /// <summary>
    /// Entity class which represents the primary data store for the <b>MeasurePreferenceCorrelation</b> table.
    /// </summary>
    /// <seealso cref="MeasurePreferenceCorrelationDataRow"/>
    [Serializable()]
    public sealed class MeasurePreferenceCorrelation : MeasurePreferenceCorrelationDataRow {
        #region Constructors

        private MeasurePreferenceCorrelation() : this(null) { }

        // Used by entity and data table constructors.
        public MeasurePreferenceCorrelation(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
        }

        #endregion // Constructors
    }
}
