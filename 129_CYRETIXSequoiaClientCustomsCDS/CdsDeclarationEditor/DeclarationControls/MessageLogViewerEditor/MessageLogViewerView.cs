/*
 * Provides the message log user control: a panel on the left holds the grid, and a tab control on
 * the right holds the Details tab and an Xml Message tab that starts hidden. The presenter pushes
 * in the grid, the detail control for each selected message and the XML content control. It then
 * toggles the XML tab and the button. SetPresenter must run before the button is clicked, and
 * InitialiseXmlMessageContentControl before the XML tab is toggled.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsMessage;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.Views;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.MessageLogViewerEditor
{
	public class MessageLogViewerView : BaseAsynchronousDataView, IMessageLogViewerView
	{
		private IMessageLogViewerPresenter m_Presenter;
		private IXmlMessageContentView m_XmlMessageContentView;

		public MessageLogViewerView(IUnityContainer unityContainer)
			: base(unityContainer)
		{
			InitializeComponent();
		}

		/// <summary>
		/// BaseHostPresenter lets the base asynchronous view reach the same presenter.
		/// </summary>
		public void SetPresenter(IMessageLogViewerPresenter presenter)
		{
			BaseHostPresenter = presenter;
			m_Presenter = presenter;
		}

		/// <summary>
		/// Replaces whatever the list panel held; a non-Control argument throws
		/// InvalidCastException.
		/// </summary>
		public void SetGrid(object gridToHost)
		{
			var control = (Control)gridToHost;
			pnlMessageList.Controls.Clear();
			pnlMessageList.Controls.Add(control);
			control.Dock = DockStyle.Fill;
		}

		/// <summary>
		/// Removes every ICdsMessageDetailView from the Details tab but keeps other controls such
		/// as btnViewXml. The controls are collected first because removing them while enumerating
		/// Controls would throw. A null argument only clears the tab, and a missing Details tab
		/// makes First throw.
		/// </summary>
		public void SetHostedControl(object cdsMessageDetailView)
		{
			panelOne.SuspendLayout();
			var tabDetail = panelOne.TabPages.ToList().First(x => x.Name == "tbcDetails");
			var controlsToDispose = new List<Control>();
			foreach (var control in tabDetail.Controls)
			{
				var control1 = control as ICdsMessageDetailView;

				if (control1 != null)
				{
					controlsToDispose.Add((Control)control1);
				}
			}

			foreach (var control in controlsToDispose)
			{
				tabDetail.Controls.Remove(control);
			}
			if (cdsMessageDetailView == null)
			{
				panelOne.ResumeLayout();
				return;
			}

			var castedContainedControl = (Control)cdsMessageDetailView;
			tabDetail.Controls.Add(castedContainedControl);
			castedContainedControl.Dock = DockStyle.Fill;
			panelOne.ResumeLayout();
		}

		public void InitialiseXmlMessageContentControl(object control)
		{
			var xmlMessageContentView = control as IXmlMessageContentView;
			if (xmlMessageContentView == null)
			{
				return;
			}

			m_XmlMessageContentView = xmlMessageContentView;

			panelOne.SuspendLayout();
			// The control is attached only while the tab is still hidden, which the designer sets
			// up.
			var tabMessageXml = panelOne.TabPages.ToList().FirstOrDefault(x => x.Name == "tbcXmlMessage" && x.PageVisible == false);
			if (tabMessageXml != null)
			{
				var castedContainedControl = (Control)xmlMessageContentView;
				tabMessageXml.Controls.Add(castedContainedControl);
				castedContainedControl.Dock = DockStyle.Fill;
			}
			panelOne.ResumeLayout();
		}

		/// <summary>
		/// Index 1 is the Xml Message tab, the second page added by the designer; the button is
		/// disabled while the XML is shown, and m_XmlMessageContentView must already have been set.
		/// </summary>
		public void ToggleXmlMessageContentControl(Boolean isVisible)
		{
			var tabMessageXml = panelOne.TabPages.ToList().FirstOrDefault(x => x.Name == "tbcXmlMessage");

			if (tabMessageXml == null)
			{
				return;
			}

			tabMessageXml.PageVisible = isVisible;
			m_XmlMessageContentView.Visible = isVisible;
			panelOne.SelectedTabPageIndex = 1;
			btnViewXml.Enabled = !isVisible;
		}

		/// <summary>
		/// Sets Visible, whereas ToggleXmlMessageContentControl sets Enabled, so the two settings
		/// do not override each other.
		/// </summary>
		public void ToggleViewXmlMessageButton(Boolean isVisible)
		{
			btnViewXml.Visible = isVisible;
		}

		private void OnViewXmlClick(object sender, EventArgs e)
		{
			m_Presenter.DisplayXmlMessageCommand.Execute(null);
		}

		#region Windows Form Designer generated code
		private System.ComponentModel.IContainer components;
		private Panel pnlMessageList;
		private XtraTabControl panelOne;
		private XtraTabPage tbcDetails;
		private XtraTabPage tbcXmlMessage;
		private SimpleButton btnViewXml;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.pnlMessageList = new System.Windows.Forms.Panel();
			this.panelOne = new DevExpress.XtraTab.XtraTabControl();
			this.tbcXmlMessage = new DevExpress.XtraTab.XtraTabPage();
			this.tbcDetails = new DevExpress.XtraTab.XtraTabPage();
			this.btnViewXml = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.panelOne)).BeginInit();
			this.panelOne.SuspendLayout();
			this.tbcDetails.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlMessageList
			// 
			this.pnlMessageList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)));
			this.pnlMessageList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlMessageList.Location = new System.Drawing.Point(8, 8);
			this.pnlMessageList.Name = "pnlMessageList";
			this.pnlMessageList.Size = new System.Drawing.Size(258, 359);
			this.pnlMessageList.TabIndex = 0;
			// 
			// panelOne
			// 
			this.panelOne.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.panelOne.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.panelOne.Appearance.Options.UseBackColor = true;
			this.panelOne.Location = new System.Drawing.Point(273, 8);
			this.panelOne.Name = "panelOne";
			this.panelOne.SelectedTabPage = this.tbcXmlMessage;
			this.panelOne.Size = new System.Drawing.Size(409, 360);
			this.panelOne.TabIndex = 2;
			this.panelOne.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tbcDetails,
            this.tbcXmlMessage});
			// 
			// tbcXmlMessage
			// 
			this.tbcXmlMessage.Name = "tbcXmlMessage";
			this.tbcXmlMessage.PageVisible = false;
			this.tbcXmlMessage.Size = new System.Drawing.Size(403, 334);
			this.tbcXmlMessage.Text = "Xml Message";
			// 
			// tbcDetails
			// 
			this.tbcDetails.Controls.Add(this.btnViewXml);
			this.tbcDetails.Name = "tbcDetails";
			this.tbcDetails.Size = new System.Drawing.Size(403, 334);
			this.tbcDetails.Text = "Details";
			// 
			// btnViewXml
			// 
			this.btnViewXml.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnViewXml.Location = new System.Drawing.Point(282, 303);
			this.btnViewXml.Name = "btnViewXml";
			this.btnViewXml.Size = new System.Drawing.Size(113, 23);
			this.btnViewXml.TabIndex = 1;
			this.btnViewXml.Text = "View XML Message";
			this.btnViewXml.Click += new System.EventHandler(this.OnViewXmlClick);
			// 
			// MessageLogViewerView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panelOne);
			this.Controls.Add(this.pnlMessageList);
			this.DoubleBuffered = true;
			this.Name = "MessageLogViewerView";
			this.Size = new System.Drawing.Size(690, 375);
			((System.ComponentModel.ISupportInitialize)(this.panelOne)).EndInit();
			this.panelOne.ResumeLayout(false);
			this.tbcDetails.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
