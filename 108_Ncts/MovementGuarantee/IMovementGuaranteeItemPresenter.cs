/*
 * Declares the guarantee item presenter, which has add and delete commands and is bound to a list
 * of MovementGuaranteeItemViewObject rows.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Ncts.MovementGuarantee
{
    public interface IMovementGuaranteeItemPresenter
    {
        ICommand AddItem { get; }
        ICommand DeleteItem { get; }
        IMovementGuaranteeItemView View { get; }
        void SetBindingSource(IList<MovementGuaranteeItemViewObject> movementGuaranteeItems);
    }
}
