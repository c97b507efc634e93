/*
 * Declares a package type lookup manager. Setup names, as strings, the properties of a
 * change-notifying object that hold the package type, its display text and its identifier.
 * TearDown is its counterpart.
 */
using System.ComponentModel;

using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.LookupManagement
{
    public interface IPackageTypeLookupManager
    {
       void Setup(INotifyPropertyChanged objectToManage, string packageTypePropertyName, string packageTypeDisplayPropertyName, string packageTypeIdentifierPropertyName);
        ICommand LookupPackageTypeCommand { get; }
        void AddCustomFilter(string filterClause);
        void TearDown();
    }
}
