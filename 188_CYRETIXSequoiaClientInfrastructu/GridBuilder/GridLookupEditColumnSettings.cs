/*
 * Plain holder for the settings of a lookup-edit column: its data source, lookup columns, popup
 * and null-input behaviour, and a persistence controller; nothing is checked or derived.
 */
using System.Collections.Generic;
using DevExpress.XtraEditors.Controls;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder
{
    public class GridLookupEditColumnSettings : IGridLookupEditColumnSettings
    {
        #region IGridLookupEditColumnSettings Members...

        public object DataSource { get; set; }

        public IEnumerable<LookUpColumnInfo> ColumnInfos { get; set; }

        public bool ImmediatePopup { get; set; }

        public bool AllowNullInput { get; set; }

        public string NullText { get; set; }

        public IPersistenceController PersistenceController { get; set; }

        #endregion

    }
}
