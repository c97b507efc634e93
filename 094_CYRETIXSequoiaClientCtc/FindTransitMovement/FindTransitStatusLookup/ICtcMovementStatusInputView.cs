/*
 * Assembly-internal query input view that receives a list of CtcMovementStatusInputViewObject
 * through SetDataSource.
 */
namespace CYRETIX.Sequoia.Client.Ctc.FindTransitMovement.FindTransitStatusLookup
{
    using System.Collections.Generic;
    using CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Input;
    using CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Input.CtcMovementInput;

    internal interface ICtcMovementStatusInputView : IQueryInputView
    {
        void SetDataSource(IList<CtcMovementStatusInputViewObject> ctcMovementStatusInputViewObjects);
    }
}
