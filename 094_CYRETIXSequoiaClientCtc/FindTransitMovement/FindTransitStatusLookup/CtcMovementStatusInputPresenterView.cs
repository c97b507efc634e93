// Written for the build: the movement status input view under the name and namespace that CtcModule registers and
// CtcMovementStatusInputPresenter resolves ("inputView:\CYRETIX.Sequoia.Client.Ctc.FindTransitMovement.FindTransitStatusLookup.
// CtcMovementStatusInputPresenterView"). The view itself is 113's CtcMovementStatusInputPresenterView; this class only has it
// implement this module's ICtcMovementStatusInputView, whose members it already holds.
namespace CYRETIX.Sequoia.Client.Ctc.FindTransitMovement.FindTransitStatusLookup
{
    public class CtcMovementStatusInputPresenterView : Controls.WinForms.QueryBuilder.Input.CtcMovementInput.CtcMovementStatusInputPresenterView, ICtcMovementStatusInputView
    {
    }
}
