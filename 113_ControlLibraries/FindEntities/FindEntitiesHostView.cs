using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Interface.FindEntities;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Controls.WinForms.FindEntities
{
    /// <summary>
    /// This is the default view for the <see cref="IFindEntitiesHostView"/>
    /// </summary>
    public partial class FindEntitiesHostView : UserControl, IFindEntitiesHostView
    {
        private CYRETIX.Sequoia.Client.Interface.FindEntities.FindEntitiesViewOptions m_ViewOptions;
        private IFindEntitiesHostDialogPresenter m_Presetner;

        #region IFindEntitiesHostView Members



        /// <summary>
        /// Constructor for the default view
        /// </summary>
        public FindEntitiesHostView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gets the <see cref="IViewInfo"/> required to create the containing window
        /// </summary>
        /// <returns></returns>
        public IViewInfo GetViewInfo()
        {
            var viewInfo = new ViewInfo();
            viewInfo.Add("info://caption", m_ViewOptions.ViewCaption);
            viewInfo.Add("info://requestedSize", m_ViewOptions.DialogSize);
            viewInfo.Add("info://viewTypeName", m_ViewOptions.ViewName);
            viewInfo.Add("info://minimumSize", m_ViewOptions.DialogSize); 
            viewInfo.Add("info://showMinimiseBox", false);
            viewInfo.Add("info://showMaximiseBox", false);
            viewInfo.Add("info://showInTaskBar", true);

            return viewInfo;
        }

        /// <summary>
        /// Called when the host dialog is closed
        /// </summary>
        public void HostClosed() 
        {
            SimpleButtonClickCommandBinder.Unbind(this.btnOk);
            m_Presetner.HostClosed();
        }

        /// <summary>
        /// Sets the control to use as the split view
        /// </summary>
        /// <param name="splitViewControl">A user control that implements the <see cref="IFindEntitiesSplitViewControllerView"/></param>
        public void SetSplitViewControl(System.Windows.Forms.Control splitViewControl)
        {
            pnlSplitViewContainer.Controls.Clear();
            pnlSplitViewContainer.Controls.Add(splitViewControl);
            splitViewControl.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Sets the dialog presenter for this view.
        /// </summary>
        public void SetPresenter(IFindEntitiesHostDialogPresenter dialogPresenter)
        {
            m_Presetner = dialogPresenter;
            SimpleButtonClickCommandBinder.Unbind(this.btnOk);
            SimpleButtonClickCommandBinder.Bind(m_Presetner.AcceptChangesCommand,this.btnOk);
        }

        /// <summary>
        /// Sets the dialog options for this view.
        /// </summary>
        public void SetViewOptions(CYRETIX.Sequoia.Client.Interface.FindEntities.FindEntitiesViewOptions viewOptions)
        {
            m_ViewOptions = viewOptions;

            this.dialogTitleBar.Title = viewOptions.ViewTitle;
            this.dialogTitleBar.Description = viewOptions.TitlebarDescription;
        }
        #endregion
    }
}
