/*
 * Declares a modal reprint presenter for an NctsDeclaration's reports, with print, email and Tad
 * print commands and a host-closed hook.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Ncts.Printing
{
    public interface IReprintNctsReportPresenter : IModalDialogPresenter
    {
        ICommand PrintCommand { get; }
        ICommand EmailCommand { get; }
        ICommand PrintTadCommand { get; }
        void HostClosed();
        void ShowDialog(NctsDeclaration declaration);
    }
}
