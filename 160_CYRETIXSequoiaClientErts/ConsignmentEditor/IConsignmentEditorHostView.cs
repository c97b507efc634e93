using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.Erts.ConsignmentEditor
{
    #region Public Interface

    /// <summary>
    /// Defines the public interface for a view that is primarily responsible for creating the business
    /// objects required for Ets1, and associated extensions of Ets1.
    /// </summary>
    public interface IConsignmentEditorHostView : ISequoiaView, IBaseAsynchronousDataView, ISynchronizeInvoke
    {
        /// <summary>
        /// Gets or sets the presenter that is hosted by the view.
        /// </summary>
        /// <value></value>
        IConsignmentEditorHostBasePresenter Presenter { get; set; }

        /// <summary>
        /// Sets the binding source.
        /// </summary>
        void SetBindingSource(BindingSource bindingSource);

        /// <summary>
        /// Sets the view mode.
        /// </summary>
        /// <param name="viewMode">The view mode.</param>
        void SetViewMode(ErtsConsignmentViewMode viewMode);        

        /// <summary>
        /// Sets the form caption.
        /// </summary>
        /// <param name="formCaption">The form caption.</param>
        void SetFormCaption(string formCaption);

        /// <summary>
        /// Validates the checks performed by all the controls on the view.
        /// </summary>
        /// <returns>A value indicating whether all checks in all the controls passed validation</returns>
        bool Validate();

        /// <summary>
        /// Adds view to a new tab page.
        /// </summary>
        /// <param name= "control" >The control is added to tab page.</param >
        /// <param name="tabPageCaption">The tab Page Caption.</param>
        void AddViewToNewTab(Control control, string tabPageCaption);

        /// <summary>
        /// Binds the control commands.
        /// </summary>
        void BindControlCommands();

        /// <summary>
        /// Sets up the shed list.
        /// </summary>
        /// <param name="badgeList">The badge list.</param>
        void SetupShedList(IList<Badge> badgeList);

        /// <summary>
        /// Sets the finalise button caption.
        /// </summary>
        /// <param name="buttonCaption">The button caption.</param>
        void SetFinaliseButtonCaption(string buttonCaption);

        /// <summary>
        /// Allows hiding of the finalise button.
        /// </summary>
        void HideFinaliseButton();

        ///<summary>
        /// Adds a tab page to the main tab control
        /// </summary>
        /// <param name="controlToHost">The control to host.</param>
        /// <param name="caption">The caption.</param>
        /// <param name="icon">The icon to show on the tab.</param>
        void AddTask(object controlToHost, string caption, Image icon);

        /// <summary>
        /// Activates the task.
        /// </summary>
        /// <param name="taskCaption">The task caption.</param>
        void ActivateTask(string taskCaption);

        /// <summary>
        /// Shows the job costing editor option.
        /// </summary>
        /// <param name="show">if set to <c>true</c> [show].</param>
        void ShowJobCostingEditorOption(bool show);
    }
    #endregion
}
