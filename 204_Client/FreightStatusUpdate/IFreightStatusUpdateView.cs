using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Job;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.Transportation.FreightStatusUpdate
{
    /// <summary>
    /// The Freight Status Update view interface
    /// </summary>
    public interface IFreightStatusUpdateView : INotifyWindowClosing, INotifyWindowClosed, IViewInfoProvider, IBaseAsynchronousDataView, ISequoiaView
    {
        /// <summary>
        /// Sets the presenter supporting this view
        /// </summary>
        void SetPresenter(IFreightStatusUpdatePresenter presenter);

        /// <summary>
        /// Sets the status update grid, contained in the entity grid shell
        /// </summary>
        void SetGridView(object view);

        /// <summary>
        /// Sets the Status summary panel bindings
        /// </summary>
        void SetSummaryBindingSource(FreightStatusUpdateDetailViewObject viewObject);
    }
}
