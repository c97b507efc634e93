using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.ConsignmentTask;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;


namespace CYRETIX.Sequoia.Client.Export.ConsignmentTasks.Host
{
    /// <summary>
    /// View for the Consignment Task containing node list
    /// <para>
    /// Overridden to implement ISynchronizeInvoke to allow
    /// thread safe view updates if view has layout events
    /// </para>
    /// </summary>
    public partial class ConsignmentTaskHostView : BaseAsynchronousDataView, IConsignmentTaskHostView
    {
        private IConsignmentTaskHostPresenter m_Presenter;

        public ConsignmentTaskHostView(IUnityContainer unityContainer) : base(unityContainer)
		{
			InitializeComponent();
        }

        #region Public Methods

        public void SetPresenter(IConsignmentTaskHostPresenter presenter)
        {
            m_Presenter = presenter;
            BaseHostPresenter = presenter;
            UnbindCommand();
            BindCommands();
        }

        /// <summary>
        /// Clears all tasks from to page
        /// </summary>
        public void ClearAllTask()
        {
            SuspendLayout();
            xscActionTasks.Controls.Clear();
            ResumeLayout();
        }

        private void UnbindCommand()
        {
            BarItemClickedCommandBinder.Unbind(btnNew);
        }

        private void BindCommands()
        {
            BarItemClickedCommandBinder.Bind(m_Presenter.AddTaskCommand, btnNew);
        }

        /// <summary>
        /// Adds the new consignment task view loaded from the IConsignmentTask to the page
        /// </summary>
        /// <param name="newActionControl">The new control to add</param>
        /// <param name="height"></param>
        public void AddActionTask(object newActionControl, int height)
        {
            SuspendLayout();
            const int topPadding = 0;
            int actionTop = topPadding;
            int actionHeight = height;
            const int actionSpacing = 8;

            Control control = (Control)newActionControl;

            for(int panelIndex = 0; panelIndex < xscActionTasks.Controls.Count; panelIndex++)
            {
                actionTop += actionHeight + actionSpacing;
            }
            AddControl(control, actionTop , actionHeight);
            ResumeLayout();
        }

        /// <summary>
        /// Adds the new control to the page
        /// </summary>
        /// <param name="newControl">The new consignment task to add</param>
        /// <param name="nextControlTop">The top position for the new control</param>
        /// <param name="heightOfControl">The height of the new control</param>
        private void AddControl(Control newControl, int nextControlTop, int heightOfControl)
        {
            xscActionTasks.Controls.Add(newControl);
            newControl.Top = nextControlTop;
            newControl.Width = xscActionTasks.Width;
            newControl.Height = heightOfControl;
            newControl.Anchor = AnchorStyles.Right | AnchorStyles.Left | AnchorStyles.Top;
        }
        #endregion

        #region ViewOverrides
        public void HostClosed()
        {
            
        }
        #endregion

    }
}
