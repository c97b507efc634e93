/*
 * Its SetPresenter takes an IMovementGuaranteePresenter, and its rows arrive as a BindingList,
 * while the item presenter accepts any IList.
 */
using System.ComponentModel;

namespace CYRETIX.Sequoia.Client.Ncts.MovementGuarantee
{
    public interface IMovementGuaranteeItemView
    {
        void SetPresenter(IMovementGuaranteePresenter presenter);
        void SetBindingSource(BindingList<MovementGuaranteeItemViewObject> bindingList);
    }
}
