/*
 * Declares the modal host presenter for dress rehearsal declaration creation. ShowDialog returns
 * the dialog result, SwitchView shows a page control under a tab name, and SetupPresenter and
 * HostClosed are separate setup and closing steps.
 */
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.TraderDressRehearsal
{
    public interface ICdsDeclarationTraderDressRehearsalCreationHostPresenter
        : IModalDialogPresenter
    {
        MessageDialogResult ShowDialog();
        ICommand CreateNewDeclarationCommand { get; }
        ICommand BlankPageSelectedCommand { get; }
        /// <summary>
        /// Unlike the other two commands, this one also has a setter, so it can be assigned from
        /// outside.
        /// </summary>
        ICommand ReturnValueSelectedCommand { get; set; }

        void HostClosed();
        void SwitchView(System.Windows.Forms.Control viewToDisplay, string tabName);
        void SetupPresenter();
    }
}
