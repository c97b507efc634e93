/*
 * Grid control for the message log. The presenter gives it a binding source and registers itself
 * with it. Each change of focused row, and each rebinding, sends the focused MessageLog to the
 * presenter's MessageLogSelected command. SetPaging shows or hides the fetch progress label.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;

namespace CYRETIX.Sequoia.Toolbox.MessageReprocessAddin.MessageLogReprocess
{
	public partial class MessageReprocessMessageLogPageView : XtraUserControl, IMessageReprocessMessageLogPageView
	{
		private IMessageReprocessMessageLogPagePresenter m_MessageLogPresenter;

		public MessageReprocessMessageLogPageView()
		{
			InitializeComponent();

			lblPaging.Visible = false;
		}

		public void SetBindingSource(BindingSource bindingSource)
		{
			gcMessageLog.BeginUpdate();
			gcMessageLog.DataSource = bindingSource;
			gcMessageLog.RefreshDataSource();
			gcMessageLog.EndUpdate();
			// Runs the focus handler directly, so the row focused after rebinding is sent to the
			// presenter.
			gcMessageLog_FocusedRowChanged(null, null);
		}

        private void gcMessageLog_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            var messageLog = gvMessageLog.GetFocusedRow() as MessageLog;

            // With no focused row, as in an empty grid, nothing is sent.
            if (messageLog != null)
            {
                m_MessageLogPresenter.MessageLogSelected.Execute(messageLog);
            }
        }

		public void SetMessageLogPresenter(IMessageReprocessMessageLogPagePresenter messageLogPagePresenter)
		{
			m_MessageLogPresenter = messageLogPagePresenter;
		}

		public void SetPaging(int fetched, int total)
		{
			// 0, 0 is the hide signal the presenter sends when a load completes. Any other pair
			// shows the label with both numbers.
			if (fetched == 0 && total == 0)
			{
				lblPaging.Visible = false;
				return;
			}
			lblPaging.Visible = true;
			lblPaging.Text = $"Fetching record {fetched} off {total}";
		}

        #region [Dispose]

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(Boolean disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        #endregion
	}
}
