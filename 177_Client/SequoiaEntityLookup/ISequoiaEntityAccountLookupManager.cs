/*
 * Contract for an account lookup manager. Setup takes an object that raises property-change
 * notifications and the names of its account, display and identifier properties, alongside a
 * command handler and TearDown.
 */
using CYRETIX.Sequoia.Client.Interface.Services;
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityLookupDialog;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Client.Infrastructure.StatusbarControls;

namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityLookup
{
    public interface ISequoiaEntityAccountLookupManager
    {
        void Setup(INotifyPropertyChanged objectToManage, string accountPropertyName, string accountDisplayPropertyName,
            string accountIdentifierPropertyName);

        void LookupAccountCommandHandler(object obj);

        void TearDown();

        /// <summary>
        /// Takes a filter clause string; no other lookup manager contract here offers this.
        /// </summary>
        void AddCustomFilter(string filterClause);
    }
}
