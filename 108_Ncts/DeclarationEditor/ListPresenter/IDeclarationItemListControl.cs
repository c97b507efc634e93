/*
 * Declares the item list control that a presenter attaches to. It shows a current-of-count caption
 * and hosts another control.
 */
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Ncts.DeclarationEditor.ListPresenter
{
    public interface IDeclarationItemListControl
    {
        void SetPresenter(IItemListPresenter presenter);
        void UpdateItemCountText(int current, int itemCount);
        void HostControl(Control controlToHost);
    }
}
