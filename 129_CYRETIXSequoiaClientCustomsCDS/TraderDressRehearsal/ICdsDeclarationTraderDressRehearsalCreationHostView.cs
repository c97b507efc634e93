/*
 * Declares the dress rehearsal host view, which reports window closed, holds a settable host
 * presenter, and can add a page control or set one with a name.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.Customs.CDS.TraderDressRehearsal
{
    public interface ICdsDeclarationTraderDressRehearsalCreationHostView 
        : INotifyWindowClosed
    {
        ICdsDeclarationTraderDressRehearsalCreationHostPresenter HostPresenter { get; set; }
        void AddPageView(Control viewToDisplay);
        void SetPageViewControl(Control viewToDisplay, string name);
    }
}
