/*
 * Declares each dress rehearsal host page: an Order value, its control, a settable host presenter
 * link, setup and closing hooks, and CanGetReturnValue paired with GetReturnValue.
 */
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Customs.CDS.TraderDressRehearsal
{
    public interface ICdsDeclarationTraderDressRehearsalCreationPagePresenter
    {
        int Order { get; }
        Control PageView { get; }
        ICdsDeclarationTraderDressRehearsalCreationHostPresenter HostPresenter { get; set; }
        void HostClosed();
        void SetupForDisplay();

        bool CanGetReturnValue();
        object GetReturnValue();
    }
}
