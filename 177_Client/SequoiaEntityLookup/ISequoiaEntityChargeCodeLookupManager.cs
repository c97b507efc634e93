/*
 * Contract for a charge-code lookup manager. Setup takes an object that raises property-change
 * notifications plus the names of its charge-code, display and identifier properties, and the
 * command handler takes an untyped parameter.
 */
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityLookupDialog;
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Client.Infrastructure.StatusbarControls;

namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityLookup
{
    public interface ISequoiaEntityChargeCodeLookupManager
    {
        void Setup(INotifyPropertyChanged objectToManage, string chargeCodePropertyName,
            string chargeCodeDisplayPropertyName, string chargeCodeIdentifierPropertyName);

        void LookupChargeCodeCommandHandler(object obj);

        void TearDown();
    }
}
