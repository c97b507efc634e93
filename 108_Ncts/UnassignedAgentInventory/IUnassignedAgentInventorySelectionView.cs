/*
 * Declares the inventory selection dialog view, which takes its presenter and hosts a control
 * passed as object.
 */
using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.Ncts.UnassignedAgentInventory
{
    public interface IUnassignedAgentInventorySelectionView : IViewInfoProvider
    {
        void SetPresenter(IUnassignedAgentInventorySelectionPresenter presenter);
        void HostView(object controlToHost);
    }
}
