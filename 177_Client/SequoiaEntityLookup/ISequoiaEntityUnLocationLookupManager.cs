/*
 * Contract for a UN location lookup manager. Setup takes an object raising property-change
 * notifications and the names of its location, display and identifier properties, and the file
 * also declares a transport mode enum.
 */
using CYRETIX.Sequoia.Client.Interface.Services;
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityLookupDialog;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Client.Infrastructure.StatusbarControls;

namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityLookup
{
    /// <summary>
    /// Two modes, with Air at underlying value 0 and Ocean at 1 by declaration order.
    /// </summary>
    public enum UnLocationLookupTransportMode
    {
        Air,
        Ocean
    }

    public interface ISequoiaEntityUnLocationLookupManager
    {
        void Setup(INotifyPropertyChanged objectToManage, string unLocationPropertyName,
            string unLocationDisplayPropertyName, string unLocationIdentifierPropertyName);

        void LookupUnLocationCommandHandler(object obj);

        void TearDown();
    }
}
