/*
 * Declares the template find presenter, with a query split view typed back to this presenter and
 * an Initialise step.
 */
using CYRETIX.Sequoia.Controls.WinForms;

namespace CYRETIX.Sequoia.Client.Ics.FindIcsDeclarationTemplate
{
    public interface IFindIcsDeclarationTemplatePresenter
    {
        IQuerySplitViewControl<IFindIcsDeclarationTemplatePresenter> View { get; set; }

        void Initialise();
    }
}
