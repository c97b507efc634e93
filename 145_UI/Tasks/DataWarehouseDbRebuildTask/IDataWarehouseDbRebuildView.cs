/*
 * Rebuild view: shows the expected table records, switches whether the user may edit them, and
 * hosts a WinForms service control supplied by the caller.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.DataWarehouseDbRebuildTask
{
    public interface IDataWarehouseDbRebuildView
    {
        void SetListValues(IEnumerable<ExpectedTableRecord> expectedTableRecords);
        void IsUserUpdatable(bool isUpdateable);
        void SetPresenter(IDataWarehouseDbRebuildPresenter presenter);
        void HostDataWarehouseServiceControl(Control serviceControl);
    }
}
