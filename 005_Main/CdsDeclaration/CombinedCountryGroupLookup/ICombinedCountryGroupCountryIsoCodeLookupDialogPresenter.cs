/*
 * Presenter contract for a combined country and country-group lookup dialog, with settable
 * commands for changing lookup type, running the search and confirming, plus a hook called when
 * the host closes.
 */
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Interface.CdsDeclaration.CombinedCountryGroupLookup
{
    public interface ICombinedCountryGroupCountryIsoCodeLookupDialogPresenter : ILookupContentPresenter
    {
        ICommand CountryLookupTypeChangedCommand
        {
            get; set;
        }
        ICommand OkCommand
        {
            get; set;
        }
        ICommand ExecuteLookupCommand
        {
            get; set;
        }
        void HostClosed();
    }
}
