/*
 * Adds to the summary presenter a command to show an account and one for an internal account
 * lookup.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Interface.PartySummary
{
    public interface IPartySummaryLookupPresenter : IPartySummaryPresenter
    {
        ICommand ShowAccountCommand { get; }

        ICommand InternalLookupAccountCommand { get; }
    }
}
