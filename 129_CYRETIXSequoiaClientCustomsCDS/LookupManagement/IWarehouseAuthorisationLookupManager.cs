/*
 * Declares a warehouse authorisation lookup manager. Setup names, as strings, the properties of a
 * change-notifying object for the authorisation, its display text and its identifier. Filters can
 * be added, and TearDown is its counterpart.
 */
using System.ComponentModel;

using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.LookupManagement
{
    public interface IWarehouseAuthorisationLookupManager
    {
        void Setup(INotifyPropertyChanged objectToManage, string authorisationPropertyName, string authorisationDisplayPropertyName, string authorisationIdentifierPropertyName);
        ICommand LookupWarehouseAuthorisationCommand { get; }
        void AddCustomFilter(string filterClause);
        void TearDown();
    }
}
