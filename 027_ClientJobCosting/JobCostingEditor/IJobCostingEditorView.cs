/*
 * View contract for the job costing editor. It hosts main, secondary and summary panels passed as
 * untyped objects, binds a JobCostingViewObject, and toggles general and job-complete read-only
 * states separately. It also exports to a file, moves focus to a named grid column, and raises
 * ColumnChanged to report column edits.
 */
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.JobCosting.Enums;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using System;
namespace CYRETIX.Sequoia.Client.JobCosting.JobCostingEditor
{
    public interface IJobCostingEditorView : IViewInfoProvider, INotifyWindowClosing, INotifyWindowClosed, ISequoiaView, System.ComponentModel.ISynchronizeInvoke, IBaseAsynchronousDataView
    {
        void SetPresenter(IJobCostingEditorPresenter presenter);
        bool Validate();
        void SetMainPanel(object control);
        void SetSecondaryPanel(object control);
        void SetBindingSource(JobCostingViewObject viewObject);
        void ToggleReadOnly(ReadOnlyState readOnlyState);
        void PerformExport(string fileExtension, string fileName);
        void ToggleJobCompleteReadOnly(ReadOnlyState readOnlyState);
        void SetFocusedColumn(GridColumnsNames column);
        /// <summary>
        /// Commands are handed in for binding, so the caller decides what the open invoice actions
        /// run.
        /// </summary>
        void BindOpenSalesInvoice(ICommand commandToBind);
        void BindOpenPurchaseInvoice(ICommand commandToBind);
        void HostSummaryControl(object controlToHost);
        void ShowApportionCostOption();

        event EventHandler<JobCostingEditorColumnChangedEventArgs> ColumnChanged;
    }
}
