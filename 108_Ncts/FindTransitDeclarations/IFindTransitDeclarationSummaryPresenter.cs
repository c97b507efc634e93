/*
 * Declares a summary presenter that holds its view and an IBindingList data source and is told
 * when its host closes.
 */
using System.ComponentModel;

namespace CYRETIX.Sequoia.Client.Ncts.FindTransitDeclarations
{
    public interface IFindTransitDeclarationSummaryPresenter
    {
        IFindTransitDeclarationSummaryView View { get; }

        IBindingList DataSource { get; set; }

        void HostClosed();
    }
}
