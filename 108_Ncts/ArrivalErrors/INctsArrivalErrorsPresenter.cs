/*
 * Contract for the presenter that shows one arrival's errors in a dialog, with a print command and
 * a way to clear the dialog.
 */
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Ncts.ArrivalErrors
{
    public interface INctsArrivalErrorsPresenter
    {
        ICommand PrintErrorsCommand { get; }

        void ShowDialog(NctsArrival arrival);
        void ClearDialog();
    }
}
