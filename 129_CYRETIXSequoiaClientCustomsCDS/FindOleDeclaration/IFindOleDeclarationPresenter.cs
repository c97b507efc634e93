/*
 * Declares the presenter for finding declarations. It drives a query split view and is notified
 * when the window closes. It has search and stop commands, open declaration and open job commands,
 * status update, and Initialise.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Controls.WinForms;

namespace CYRETIX.Sequoia.Client.Customs.CDS.FindOleDeclaration
{
    public interface IFindOleDeclarationPresenter : INotifyWindowClosed
    {
        IQuerySplitViewControl<IFindOleDeclarationPresenter> View { get; set; }
        ICommand OpenOleDeclarationCommand { get; }
        ICommand OpenJobCommand { get; }
        ICommand UpdateStatusCommand { get; }
        ICommand SearchCommand { get; }
        /// <summary>
        /// This command sits beside SearchCommand as a separate command.
        /// </summary>
        ICommand StopCommand { get; }
        void Initialise();
    }
}
