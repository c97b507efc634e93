/*
 * Holds a settable command that looks up an account.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Interface.PartySummary
{
    public interface ICrmAccountLookupManager
    {
        ICommand LookupAccountCommand { get; set; }
    }
}
