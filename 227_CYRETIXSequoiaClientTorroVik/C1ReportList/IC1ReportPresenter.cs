using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.TorroVik.C1ReportList
{
    public interface IC1ReportPresenter : IModalDialogPresenter
    {
        ICommand PrintCommand { get; }

        /// <summary>
        /// Sets the removal reports.
        /// </summary>
        /// <remarks>
        /// Ownership of the data is not passed from the caller.
        /// </remarks>
        /// <param name="bindingSource">A set of removal reports that correspond to a given house/master reference.</param>
        void SetRemovalReports(BindingSource bindingSource);
    }
}
