/*
 * WinForms view for the transit message log: a bordered left panel hosts a grid handed in by the
 * presenter. A right-hand tab control holds a Details page for a hosted detail view and an
 * initially hidden Xml Message page. The presenter drives the view through the Set, Initialise and
 * Toggle methods. The View XML button calls back through the presenter's DisplayXmlMessageCommand,
 * so SetPresenter must run first.
 */
using System.Linq;
using CYRETIX.Sequoia.Client.Ctc.CtcMessage;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using DevExpress.XtraTab;
using Microsoft.Practices.Unity;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace CYRETIX.Sequoia.Client.Ctc.CtcControls.MessageLogViewerEditor
{
    internal class CtcMessageLogViewerView : BaseAsynchronousDataView, ICtcMessageLogViewerView
    {
	    private ICtcMessageLogViewerPresenter m_Presenter;
	    private ICtcXmlMessageContentView m_CtcXmlMessageContentView;
	    private ICtcXmlMessageContentView m_XmlMessageContentView;
	    
		public CtcMessageLogViewerView(IUnityContainer unityContainer)
            : base(unityContainer)
        {
            InitializeComponent();
        }

        public void SetPresenter(ICtcMessageLogViewerPresenter presenter)
        {
            BaseHostPresenter = presenter;
            m_Presenter = presenter;
        }

        /// <summary>
        /// Replaces whatever the list panel held; the argument must be a Control or the cast
        /// throws.
        /// </summary>
        public void SetGrid(object gridToHost)
        {
            var grid = (Control)gridToHost;
            pnlMessageList.Controls.Clear();
            pnlMessageList.Controls.Add(grid);
            grid.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Finds the Details page by name, where First throws if it is missing. Removes every
        /// hosted detail view but keeps the View XML button, then adds the new view; null just
        /// clears the page.
        /// </summary>
        public void SetHostedControl(object cdsMessageDetailView)
        {
            var tbcDetailsPage = panelOne.TabPages.ToList().First(x => x.Name == "tbcDetails");

            // Matches are gathered first because removing from Controls while enumerating it would
            // break the loop.
            var currentHostedControls = new List<Control>();
            foreach (object item in tbcDetailsPage.Controls)
            {
                if (item is ICtcMessageDetailView)
                { 
                    currentHostedControls.Add((Control)item);
                }
            }

            foreach (var control in currentHostedControls)
            {
                tbcDetailsPage.Controls.Remove(control);
            }

            if (cdsMessageDetailView == null) return;

            var view = (Control)cdsMessageDetailView;
            tbcDetailsPage.Controls.Add(view);
            view.Dock = DockStyle.Fill;
            
            panelOne.ResumeLayout();
        }

	    /// <summary>
	    /// Input that is not an ICtcXmlMessageContentView is ignored. Only a call that finds the
	    /// Xml page still hidden adds the view to it; a later call swaps the stored view but leaves
	    /// the page contents alone.
	    /// </summary>
	    public void InitialiseXmlMessageContentControl(object control)
	    {
			if (!(control is ICtcXmlMessageContentView view)) return;
			m_XmlMessageContentView = view;
			panelOne.SuspendLayout();
	        var tbcXmlMessage = panelOne.TabPages.ToList()
		        .FirstOrDefault(x => x.Name == "tbcXmlMessage" && x.PageVisible == false);
	        if (tbcXmlMessage != null)
	        {							
		        var hostedView = (Control) view;
		        tbcXmlMessage.Controls.Add(hostedView);
		        hostedView.Dock = DockStyle.Fill;
			}			
			panelOne.ResumeLayout();		    
		}

        /// <summary>
        /// InitialiseXmlMessageContentControl must have stored a view first, or the Visible line
        /// throws. Index 1 is the Xml page, given the Details-then-Xml order in
        /// InitializeComponent. The button stays disabled while that page is shown.
        /// </summary>
        public void ToggleXmlMessageContentControl(bool isVisible)
        {
	        var tbcXmlMessage = panelOne.TabPages.ToList().FirstOrDefault(x => x.Name == "tbcXmlMessage");
	        if (tbcXmlMessage == null) return;

			tbcXmlMessage.PageVisible = isVisible;
	        m_XmlMessageContentView.Visible = isVisible;
			panelOne.SelectedTabPageIndex = 1;
			btnViewXml.Enabled = !isVisible;
		}

        public void ToggleViewXmlMessageButton(bool isVisible)
        {
            btnViewXml.Visible = isVisible;
        }

        private void OnViewXmlClick(object sender, EventArgs e)
        {
            m_Presenter.DisplayXmlMessageCommand.Execute(null);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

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
	        this.pnlMessageList.TabIndex = 1;
	        // 
	        // panelOne
	        // 
	        this.panelOne.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
	        // 
	        // panelOne.Appearance
	        // 
	        this.panelOne.Appearance.BackColor = System.Drawing.Color.Transparent;
	        this.panelOne.Appearance.Options.UseBackColor = true;
	        this.panelOne.Location = new System.Drawing.Point(273, 8);
	        this.panelOne.Name = "panelOne";
	        this.panelOne.SelectedTabPage = this.tbcXmlMessage;
	        this.panelOne.Size = new System.Drawing.Size(409, 360);
	        this.panelOne.TabIndex = 3;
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
	        // CtcMessageLogViewerView
	        // 
	        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
	        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
	        this.Controls.Add(this.panelOne);
	        this.Controls.Add(this.pnlMessageList);
	        this.Name = "CtcMessageLogViewerView";
	        this.Size = new System.Drawing.Size(690, 375);
	        ((System.ComponentModel.ISupportInitialize)(this.panelOne)).EndInit();
	        this.panelOne.ResumeLayout(false);
	        this.tbcDetails.ResumeLayout(false);
	        this.ResumeLayout(false);
        }

	    private IContainer components =null;
	    private Panel pnlMessageList;
	    private XtraTabControl panelOne;
	    private XtraTabPage tbcXmlMessage;
	    private XtraTabPage tbcDetails;
	    private SimpleButton btnViewXml;
	}
}
