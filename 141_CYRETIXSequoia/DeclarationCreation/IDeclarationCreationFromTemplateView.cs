/*
 * View contract that holds its presenter and accepts the list control it should display.
 */
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationCreation
{
    public interface IDeclarationCreationFromTemplateView
    {
        IDeclarationCreationFromIcsTemplatePresenter Presenter { get; set; }
        void SetListControl(Control control);
    }
}
