/*
 * Declares the summary view, which carries its presenter, the same kind of IBindingList data
 * source and a settable Height.
 */
using System.ComponentModel;

namespace CYRETIX.Sequoia.Client.Ncts.FindTransitDeclarations
{
    public interface IFindTransitDeclarationSummaryView
    {
        IFindTransitDeclarationSummaryPresenter Presenter { get; set; }
        IBindingList DataSource { get; set; }
        int Height { get; set; }
    }
}
