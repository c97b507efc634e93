/*
 * Shows a set of search provider results, exposes an accept command, and is told through
 * HostClosed when its host closes.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Interface.Services
{
    public interface IReferenceSearchResultsPresenter
    {
        ICommand RealAcceptCommand { get; }

        void ShowResults(IEnumerable<ISearchProviderResult> results);
        void HostClosed();
    }
}
