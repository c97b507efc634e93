using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Job;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job
{
    public interface IExportCustomsActionSummaryView : IJobTaskViewBase
    {
        /// <summary>
        /// View's Presenter
        /// </summary>
        IExportCustomsActionPresenter Presenter { get; set; }

        /// <summary>
        /// Bind the view
        /// </summary>
        void SetBindingSource(BindingSource bindingSource);

        /// <summary>
        /// Add context menu item for linking declaration to other jobs
        /// </summary>
        void AddDepContextMenuItem();

        void ToggleRemoveLinkContextMenuItem(bool isVisible);

        void ToggleOpenICS2DeclarationMenuItem(bool isVisible);

        void ToggleNewICS2DeclarationMenuItem(bool isVisible);
    }
}
