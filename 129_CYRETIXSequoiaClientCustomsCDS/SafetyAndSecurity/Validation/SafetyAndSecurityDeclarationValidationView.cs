/*
 * A WinForms dialog view that shows validation results for a safety and security declaration. A
 * presenter is attached through SetPresenter and drives the view. It supplies the grid control
 * that fills the panel and the caption, title and description text. GetViewInfo gives the host the
 * stored caption and a fixed size. Both the Close button and HostClosed forward to the presenter,
 * so SetPresenter must run before either one is used.
 */
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using Microsoft.Practices.Unity;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.Validation
{
	public class SafetyAndSecurityDeclarationValidationView : BaseAsynchronousDataView, ISafetyAndSecurityDeclarationValidationView,
		ISynchronizeInvoke
	{
		/// <summary>
		/// This presenter is set only by SetPresenter and is needed by the Close handler and by
		/// HostClosed.
		/// </summary>
		ISafetyAndSecurityDeclarationValidationPresenter m_Presenter;

		/// <summary>
		/// The caption stays null until SetDialogCaptionAndDescription runs, so that call should
		/// come before GetViewInfo.
		/// </summary>
		private string m_Caption;

		private System.ComponentModel.IContainer components;
		private CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar dtbValidationWarnings;
		private System.Windows.Forms.Panel pnlGrid;
		private DevExpress.XtraEditors.SimpleButton btnClose;

		public SafetyAndSecurityDeclarationValidationView(IUnityContainer unityContainer)
			: base(unityContainer)
		{
			InitializeComponent();
		}

		/// <summary>
		/// Gets the view info for the provided instance of this view.
		/// </summary>
		/// <returns></returns>
		public CYRETIX.Sequoia.Client.Interface.Views.IViewInfo GetViewInfo()
		{
			CYRETIX.Sequoia.Client.Interface.Views.ViewInfo viewInfo = new CYRETIX.Sequoia.Client.Interface.Views.ViewInfo();
			viewInfo["info://viewTypeName"] = "SafetyAndSecurityDeclarationValidation";
			viewInfo["info://caption"] = m_Caption;
			// The requested size works out to 680 by 236.
			viewInfo["info://requestedSize"] = new Size(680, 316 - 80);
			viewInfo["info://showMaximiseBox"] = false;
			viewInfo["info://showMinimiseBox"] = false;
			return viewInfo;
		}

		public void SetPresenter(ISafetyAndSecurityDeclarationValidationPresenter validationPresenter)
		{
			m_Presenter = validationPresenter;
			// The same presenter is also given to the base view as its host presenter.
			BaseHostPresenter = validationPresenter;
		}

		/// <summary>
		/// Populates the Validation Search Control into the tab page specified by the passed information.
		/// </summary>
		/// <param name="controlToHost">The Validation Search Control in object form to host.</param>
		public void SetValidationGridControl(object controlToHost)
		{
			// The cast throws if the object passed in is not a WinForms Control.
			var host = (Control)controlToHost;
			// Clearing first keeps only one hosted grid in the panel when the method is called
			// again.
			pnlGrid.Controls.Clear();
			pnlGrid.Controls.Add(host);
			host.Dock = DockStyle.Fill;
		}

		public void SetDialogCaptionAndDescription(SafetyAndSecurityDeclarationValidationDialogArgs dialogArgs)
		{
			// Only the caption is stored for later use, while the title and description are
			// written straight into the title bar.
			m_Caption = dialogArgs.Caption;
			dtbValidationWarnings.Title = dialogArgs.Title;
			dtbValidationWarnings.Description = dialogArgs.Description;
		}

		/// <summary>
		/// Host Closed has been called on the parent form, and all that should remain is for the parent
		/// form to be removed from controlling scope.
		/// </summary>
		public void HostClosed()
		{
			// This forwards the host's close notification to the presenter, which owns the
			// cleanup.
			m_Presenter.HostClosed();
		}

		#region User Event Handlers

		private void OnButtonCloseClick(object sender, EventArgs e)
		{
			// The close command is run with a null parameter.
			m_Presenter.CloseViewCommand.Execute(null);
		}

		#endregion

		#region Component Code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Disposing the components container cleans up designer-created components, and the
			// base view then runs its own disposal.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.dtbValidationWarnings = new CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
			this.pnlGrid = new System.Windows.Forms.Panel();
			this.btnClose = new DevExpress.XtraEditors.SimpleButton();
			this.SuspendLayout();
			// 
			// dtbValidationWarnings
			// 
			this.dtbValidationWarnings.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
			this.dtbValidationWarnings.Description = "Please consider addressing the errors shown below.";
			this.dtbValidationWarnings.Dock = System.Windows.Forms.DockStyle.Top;
			this.dtbValidationWarnings.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dtbValidationWarnings.Location = new System.Drawing.Point(0, 0);
			this.dtbValidationWarnings.Margin = new System.Windows.Forms.Padding(4);
			this.dtbValidationWarnings.Name = "dtbValidationWarnings";
			this.dtbValidationWarnings.Size = new System.Drawing.Size(473, 50);
			this.dtbValidationWarnings.TabIndex = 3;
			this.dtbValidationWarnings.Title = "Potential Errors Detected";
			// 
			// pnlGrid
			// 
			this.pnlGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlGrid.Location = new System.Drawing.Point(10, 62);
			this.pnlGrid.Name = "pnlGrid";
			this.pnlGrid.Size = new System.Drawing.Size(449, 219);
			this.pnlGrid.TabIndex = 4;
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(384, 287);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 8;
			this.btnClose.Text = "&Close";
			this.btnClose.Click += new System.EventHandler(this.OnButtonCloseClick);
			// 
			// SafetyAndSecurityDeclarationValidationView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.pnlGrid);
			this.Controls.Add(this.dtbValidationWarnings);
			this.Name = "SafetyAndSecurityDeclarationValidationView";
			this.Size = new System.Drawing.Size(473, 318);
			this.ResumeLayout(false);

		}

		#endregion
		#endregion
	}
}
