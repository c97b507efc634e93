/*
 * Hosts the server box, queue grid and update button, passing clicks to the presenter and showing
 * its errors and enabled state.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

using CYRETIX.Common;
using CYRETIX.Common.Winforms;

using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Server.Installer.Tasks.MessageQueueingTask
{
    public partial class MessageQueueingTaskView : UserControl, IMessageQueueTaskView
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        private MessageQueuingTaskViewObject m_ViewObject;
        private readonly SyncBindingSource m_BindingSource; 

        IMessageQueueingTaskPresenter m_Presenter;

        public MessageQueueingTaskView()
        {
            InitializeComponent();
            // Replaces the designer's binding source with a SyncBindingSource, which SetPresenter
            // later points at the presenter's row collection.
            m_BindingSource = new SyncBindingSource();
            grdMessageQueues.DataSource = m_BindingSource;
        }

        public void SetPresenter(IMessageQueueingTaskPresenter presenter)
        {
            m_Presenter = presenter;
            m_ViewObject = ((MessageQueuingTaskViewObject)(presenter.ViewObject));
            // Binds the editor's EditValue to the view object's Server, so entered text becomes
            // the server used by the next fetch or Execute.
            beServer.DataBindings.Add(Utilities.GetMemberName<DevExpress.XtraEditors.ButtonEdit>(x=>x.EditValue), m_ViewObject, Utilities.GetMemberName<MessageQueuingTaskViewObject>(x=>x.Server));
            m_BindingSource.DataSource = m_ViewObject.QueuesToDisplay;
            
        }

        public void DisableControls(bool isDisabled)
        {
            // Goes through SafeInvokeAsync because the presenter calls this from worker completion
            // and event-aggregator callbacks.
            this.SafeInvokeAsync(() =>
            {
                btnUpdateQueues.Enabled = !isDisabled;
                beServer.Enabled = !isDisabled;
            });
        }

        public void DisplayError(string errorMessage)
        {
            Logger.Debug(x => x.Message("Invoking Message Box to Show Errors"));

            this.SafeInvokeAsync(() => { MessageBox.Show(this, errorMessage, "MSMQ Setup"); });
        }

        void OnUpdateQueuesClick(object sender, EventArgs e)
        {
            // Execute runs synchronously here on the UI thread, so queue creation and deletion
            // hold the form until they finish.
            m_Presenter.Execute();
        }

        void OnRefreshClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            DisableControls(true);
            m_Presenter.FetchMessageQueues();
            DisableControls(false);
        }
    }
}
