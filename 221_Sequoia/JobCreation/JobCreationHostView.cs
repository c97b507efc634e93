/*
 * Shows the job-creation pages as tabs under an optional supplementary panel. It reports the
 * dialog's caption and size through GetViewInfo. The Create button and tab changes are routed to
 * the presenter's commands. Size changes made in AddSupplementaryControl take effect only if it
 * runs before GetViewInfo.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Job.Properties;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;

namespace CYRETIX.Sequoia.Client.Job.JobCreation
{
	public partial class JobCreationHostView : XtraUserControl, IViewInfoProvider, IJobCreationHostView, INotifyWindowClosed
	{
		private string m_ViewTypeName;
		private bool m_RequiresExtendedHeight;
		
		public IJobCreationHostPresenter Presenter { get; set; }
		
		public bool RequiresExtendedDimensions { get; set; }
		
		/// <summary>
		/// Default dialog size; the height shrinks when the supplementary panel is hidden.
		/// </summary>
		private int m_DefaultHeight = 394;
		private int m_DefaultWidth = 640;
		
		public JobCreationHostView()
		{
			InitializeComponent();
		}
		
		#region IViewInfoProvider
		
		public IViewInfo GetViewInfo()
		{
			// uses attempt to make this window slightly bigger if the Linked tab page gets shown
			if (RequiresExtendedDimensions)
			{
				// Extended mode uses a fixed 730 by 600 size, replacing any height reduction made
				// by AddSupplementaryControl.
				m_DefaultHeight = 600;
				m_DefaultWidth = 730;
			}
			
			var viewInfo = new ViewInfo();
			viewInfo.Add("info://caption", Resources.JobCreationHostViewCaption);
			viewInfo.Add("info://requestedSize", new Size(m_DefaultWidth, m_DefaultHeight));
			viewInfo.Add("info://minimumSize", new Size(m_DefaultWidth, m_DefaultHeight));
			viewInfo.Add("info://showMaximiseBox", false);
			viewInfo.Add("info://showMinimiseBox", false);
			
			return viewInfo;
		}
		
		public void HostClosed()
		{
			Presenter.HostClosed();
		}
		
		#endregion

		#region IJobCreationHostView
		
		public void AddPageView(Control viewToDisplay)
		{
			tabCreateJobOptions.SuspendLayout();
			
			// The tab title is the control's Text, which the presenter later matches to find the
			// page.
			var tabPageCreateJob = tabCreateJobOptions.TabPages.Add(viewToDisplay.Text);
			tabPageCreateJob.Controls.Add(viewToDisplay);
			viewToDisplay.Dock = DockStyle.Fill;
			
			tabCreateJobOptions.ResumeLayout();
		}
		
		public void AddSupplementaryControl(Control controlToAdd)
		{
			if (controlToAdd != null)
			{
				pnlSupplementaryControls.Controls.Add(controlToAdd);
				controlToAdd.Dock = DockStyle.Fill;

				m_ViewTypeName = "view://jobCreationAgentInventoryView/";
			}
			else
			{
				// The tabs take over the panel's space. With the panel at top 60 and the tabs at
				// 99, diff is 39: the tabs move up to 60, grow by 39, and the default height goes
				// from 394 to 355.
				var diff = tabCreateJobOptions.Top - pnlSupplementaryControls.Top;

				pnlSupplementaryControls.Visible = false;
				tabCreateJobOptions.Top = pnlSupplementaryControls.Top;
				tabCreateJobOptions.Height = tabCreateJobOptions.Height + diff;
				m_DefaultHeight = m_DefaultHeight - diff;

				m_ViewTypeName = "view://jobCreationView/";
			}
		}
		
		#endregion

		#region OnClick/Leave/Load Event Handlers

		private void OnCreateClick(object sender, EventArgs e)
		{
			// Passes the selected tab's title so the presenter can find the matching page.
			Presenter.CreateNewJobCommand.Execute(tabCreateJobOptions.SelectedTabPage.Text);
		}
		
		private void OnBtnCancelLeave(object sender, EventArgs e)
		{
			// The tab strip only becomes a tab stop when there is more than one page to switch
			// between.
			if (tabCreateJobOptions.TabPages.Count != 1)
			{
				tabCreateJobOptions.TabStop = true;
			}
		}
		
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			
			// Needs at least one tab holding a control; the presenter's create-new page provides
			// it.
			tabCreateJobOptions.TabPages[0].Controls[0].Select();
		}
		
		private void OnSelectedPageChanged(object sender, TabPageChangedEventArgs e)
		{
			// This runs on every switch to that tab, so the presenter's deferred setup can run
			// more than once.
			if (e.Page.Text.Equals("Link To Existing", StringComparison.InvariantCultureIgnoreCase))
			{
				Presenter.LoadLinkToExistingJobFromAgentInventoryPresenterCommand.Execute(null);
			}
		}
		
		#endregion
	}
}
