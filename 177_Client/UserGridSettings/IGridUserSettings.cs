/*
 * Contract for per-user grid column settings. It reads them from a URI, reports whether any exist,
 * looks up a column by bound name and saves columns.
 */
using System.Collections;
using DevExpress.XtraGrid.Columns;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Client.Infrastructure.UserGridSettings
{
    public interface IGridUserSettings
    {
        bool HasSettings { get; }

        void ReadUserSettings(string gridSettingsUri);

        UserGridColumnSetting GetColumnSetting(string boundColumnName);

        void SaveUserSettings(IEnumerable<GridColumn> columns);
    }
}
