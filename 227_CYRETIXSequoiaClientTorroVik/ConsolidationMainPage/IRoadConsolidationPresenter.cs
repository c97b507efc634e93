using CYRETIX.Sequoia.Client.Core.ConsolidationMainPage;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.TorroVik.ConsolidationMainPage
{

    /// <summary>
    /// The consolidation agent sub-page (SubConsolidationJobView) does not contain a navigation tree, unlike the regular consolidation job page.
    /// This sub-page interface is needed to distinguish between the two presenters.
    /// </summary>
    public interface IRoadConsolidationPresenter : IConsolidationMainPagePresenter
    {
        ICommand ArriveDeclarationsCommand { get; }
    }
}
