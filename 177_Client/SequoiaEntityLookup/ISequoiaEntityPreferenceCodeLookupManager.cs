/*
 * Contract for a preference code lookup manager. Setup takes an object raising property-change
 * notifications and the names of its preference code, display and identifier properties, and the
 * command handler takes an untyped parameter.
 */
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityLookupDialog;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Client.Infrastructure.StatusbarControls;
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;

namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityLookup
{
    public interface ISequoiaEntityPreferenceCodeLookupManager
    {
        void Setup(INotifyPropertyChanged objectToManage, string preferenceCodePropertyName,
            string preferenceCodeDisplayPropertyName, string preferenceCodeIdentifierPropertyName);

        void LookupPreferenceCodeCommandHandler(object obj);

        void TearDown();
    }
}
