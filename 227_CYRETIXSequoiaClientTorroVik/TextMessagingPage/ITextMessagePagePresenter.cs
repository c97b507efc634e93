/*
 * Presenter contract for the text messaging main-region page; it exposes the grid presenter
 * listing ITextMessageListItem rows and passes its own type to IMainRegionPresenter.
 */
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Data.Contracts;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;

namespace CYRETIX.Sequoia.Client.TorroVik.TextMessagingPage
{
    public interface ITextMessagePagePresenter : IMainRegionPresenter<ITextMessagePagePresenter>
    {
        IGridPresenter<ITextMessageListItem> ListPresenter { get; }
    }
}
