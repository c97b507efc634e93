/*
 * Install task presenter for the warehouse rebuild; UpdateTables takes the table records to
 * update.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.DataWarehouseDbRebuildTask
{
    public interface IDataWarehouseDbRebuildPresenter : IInstallTask, INotifyPropertyChanged
    {
        void UpdateTables(List<ExpectedTableRecord> recordsToUpdate);
    }
}
