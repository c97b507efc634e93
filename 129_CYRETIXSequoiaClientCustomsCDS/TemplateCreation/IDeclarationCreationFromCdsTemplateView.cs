/*
 * Declares a page view with a settable presenter and a call that hosts a WinForms control.
 */
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Customs.CDS.TemplateCreation
{
    public interface IDeclarationCreationFromCdsTemplateView
    {
        IDeclarationCreationFromCdsTemplatePresenter Presenter { get; set; }
        void SetListControl(Control control);
    }
}
