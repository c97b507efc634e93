/*
 * Contract for a currency lookup manager. Setup takes an object raising property-change
 * notifications and the names of its currency, display and identifier properties, and the command
 * handler takes an untyped parameter.
 */
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityLookupDialog;
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Client.Infrastructure.StatusbarControls;

namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityLookup
{
    public interface ISequoiaEntityCurrencyLookupManager
    {
        void Setup(INotifyPropertyChanged objectToManage, string currencyPropertyName,
            string currencyDisplayPropertyName, string currencyIdentifierPropertyName);

        void LookupCurrencyCommandHandler(object obj);

        void TearDown();
    }
}
