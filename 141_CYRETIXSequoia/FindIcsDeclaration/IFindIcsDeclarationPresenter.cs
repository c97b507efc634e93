/*
 * Declares a find presenter with a settable query split view and an Initialise step.
 */
using CYRETIX.Sequoia.Controls.WinForms;

namespace CYRETIX.Sequoia.Client.Ics.FindIcsDeclaration
{
    public interface IFindIcsDeclarationPresenter
    {
        IQuerySplitViewControl<IFindIcsDeclarationPresenter> View { get; set; }

        void Initialise();
    }
}
