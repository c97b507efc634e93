/*
 * Declares the Ct guarantee report search presenter. It has a query split view typed over itself,
 * a settable open-parent command and Initialise.
 */
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Controls.WinForms;

namespace CYRETIX.Sequoia.Client.Ncts.FindCtGuaranteeReportEditor
{
    public interface IFindCtGuaranteeReportPresenter
    {
        IQuerySplitViewControl<IFindCtGuaranteeReportPresenter> View { get; set; }
        ICommand OpenParentCommand { get; set; }
        void Initialise();
    }
}
