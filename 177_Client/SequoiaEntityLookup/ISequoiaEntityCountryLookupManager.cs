/*
 * Contract for a country lookup manager. Setup takes an object that raises property-change
 * notifications and the names of its country, display and identifier properties, alongside a
 * command handler and TearDown.
 */
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityLookupDialog;
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Client.Infrastructure.StatusbarControls;

namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityLookup
{
    public interface ISequoiaEntityCountryLookupManager
    {
        void Setup(INotifyPropertyChanged objectToManage, string countryPropertyName, string countryDisplayPropertyName,
            string countryIdentifierPropertyName);

        /// <summary>
        /// Overload that adds preventAutoPopulationWhenHookedUp; the four-argument overload takes
        /// no such flag.
        /// </summary>
        void Setup(INotifyPropertyChanged objectToManage, string countryPropertyName, string countryDisplayPropertyName,
                   string countryIdentifierPropertyName, bool preventAutoPopulationWhenHookedUp);

        void LookupCountryCommandHandler(object obj);

        void TearDown();
    }
}
