using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Job;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job
{
    using System.Windows.Forms;

    /// <summary>
    /// Functionality for the job's ICS linking view, to be implemented by an inheriting UI layer
    /// </summary>
    public interface IImportCustomsActionSummaryView : IJobTaskViewBase
    {
        /// <summary>
        /// Bind the view
        /// </summary>
        void SetBindingSource(BindingSource bindingSource);
        IImportCustomsActionPresenter Presenter { get; set; }
        void SetContextMenu(bool setUndo);        
    }
}
