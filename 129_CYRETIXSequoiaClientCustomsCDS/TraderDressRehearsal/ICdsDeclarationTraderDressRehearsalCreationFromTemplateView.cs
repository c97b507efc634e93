/*
 * Declares the dress rehearsal from-template page view, which holds its presenter and hosts a
 * supplied WinForms list control.
 */
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Customs.CDS.TraderDressRehearsal
{
    public interface ICdsDeclarationTraderDressRehearsalCreationFromTemplateView
    {
        ICdsDeclarationTraderDressRehearsalCreationFromTemplatePresenter Presenter { get; set; }
        void SetListControl(Control control);
    }
}
