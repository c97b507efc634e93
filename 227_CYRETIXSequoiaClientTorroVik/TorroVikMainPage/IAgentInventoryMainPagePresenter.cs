using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;

namespace CYRETIX.Sequoia.Client.TorroVik.TorroVikMainPage
{
    public interface IAgentInventoryMainPagePresenter : IMainRegionPresenter<IAgentInventoryMainPagePresenter>
    {
        /// <summary>
        /// Gets the <see cref="IGridPresenter{TViewObject}"/> for the agent inventory list.
        /// </summary>
        IGridPresenter<AgentInventoryListViewObject> ListPresenter { get; }
    }
}
