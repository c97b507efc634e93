/*
 * Hosts several child controls stacked in one panel and shows one at a time by name.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Interface;
namespace CYRETIX.Sequoia.Client.Customs.UK
{
	/// <summary>
	/// Displays either Summary or List control depending on request.
	/// </summary>
	public partial class ListSummaryHostView: UserControl, IListSummaryHostView
	{
		#region Constructor

		public ListSummaryHostView()
		{
			InitializeComponent();
		}
		#endregion

	

		#region ISummaryView Members

	
		public void HostControl(Control control)
		{
			this.SuspendLayout();
			pnlHost.Controls.Add(control);
			// Fill docking makes every hosted control occupy the whole panel, so z-order decides
			// which one is visible.
			control.Dock = DockStyle.Fill;
			this.ResumeLayout();
		}

		
        #region IHostView Members

        private string m_DisplayedControlName;

		public void ShowControl(string controlName)
		{
		    // Asking again for the control already shown does nothing, and this check ignores
		    // case. Names not hosted in the panel are also ignored, leaving the current control
		    // shown.
		    if (controlName.Equals(m_DisplayedControlName,StringComparison.CurrentCultureIgnoreCase)) return;

            // Check whether a control matching New.control name has been hosted?
            if (!pnlHost.Controls.ContainsKey(controlName)) { return; }

            this.SuspendLayout();
            // show control 
            pnlHost.Controls[controlName].BringToFront();

            m_DisplayedControlName = controlName;
            this.ResumeLayout();
		}

		#endregion

		#endregion

	}
}
