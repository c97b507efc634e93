/*
 * Concrete sealed row type for measures, created through its base constructor when the measures
 * table builds a row.
 */
using System;
using System.Data;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
    [Serializable]
    public sealed class CpcMeasures : CpcMeasuresDataRow {
        private CpcMeasures()
            : this(null) {
        }


        public CpcMeasures(System.Data.DataRowBuilder pRowBuilder)
              : base(pRowBuilder) {
        }
    }
}
