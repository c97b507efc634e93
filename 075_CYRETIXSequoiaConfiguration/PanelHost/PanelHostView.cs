using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Microsoft.ManagementConsole;
using Microsoft.ManagementConsole.Advanced;
using System;
using System.Windows.Forms;
using CYRETIX.Sequoia.Configuration.Properties;

namespace CYRETIX.Sequoia.Configuration.PanelHost
{
    /// <summary>
    /// Form part that is used to host components.
    /// </summary>
    public class PanelHostView : UserControl, IPanelHostView, IFormViewControl
    {
        #region Fields

        private FormView m_ParentView;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tlpLayout;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraTab.XtraTabControl tabHost;

        #endregion

        #region Properties

        /// <summary>
        /// Gets the presenter.
        /// </summary>
        /// <value>The presenter.</value>
        public IPanelHostViewPresenter Presenter { get; private set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="PanelHostView"/> class.
        /// </summary>
        public PanelHostView()
        {
            InitializeComponent();
        }

        #endregion

        #region IFormViewControl Implementation

        /// <summary>
        /// Called by the MMC Framework when the view is added to MMC.
        /// </summary>
        /// <param name="view">The view.</param>
        public void Initialize(FormView view)
        {
            this.m_ParentView = view;

            var panelHostViewAsMmcView = this.m_ParentView.ScopeNode as IPanelHostNode;

            if (panelHostViewAsMmcView == null)
            {
                throw new InvalidOperationException("Hosting node does not implement IPanelHostNode");
            }

            this.Presenter = new PanelHostViewPresenter(panelHostViewAsMmcView, this);
            this.Dock = DockStyle.Fill;

            this.tabHost.SelectedPageChanging += this.OnTabHostSelectedPageChanging;
        }

        #endregion

        #region Tab Host Selected Page Changing

        /// <summary>
        /// Sets the TabHost selected page.  This method checks whether the currently selected page has any issues
        /// that need addressing and if found, cancel the event.
        /// </summary>
        /// <param name="sender">The Object that raised this event.</param>
        /// <param name="e">The event arguments.</param>
        private void OnTabHostSelectedPageChanging(object sender, TabPageChangingEventArgs e)
        {
            e.Cancel = !this.Presenter.AllowPageChange((IMmcHostedView)e.PrevPage.Controls[0]);
        }

        #endregion

        #region Host Control

        /// <summary>
        /// Adds a new tab to the tabHost control and hosts the view within it.
        /// </summary>
        /// <param name="view">The view to add to the host panel.</param>
        public void HostControl(object view)
        {
            Control hostControl = view as Control;

            if (hostControl == null)
            {
                return;
            }

            this.SuspendLayout();

            XtraTabPage tabPage = this.tabHost.TabPages.Add(hostControl.Text);
            tabPage.Controls.Add(hostControl);
            hostControl.Dock = DockStyle.Fill;

            this.ResumeLayout();
        }

        #endregion

        #region Button Save Click

        /// <summary>
        /// Event handler for the btnSave.Click event.
        /// </summary>
        /// <param name="sender">The Object that raised this event.</param>
        /// <param name="e">The event arguments.</param>
        private void OnBtnSaveClick(object sender, EventArgs e)
        {
            if (this.Presenter != null)
            {
                this.Presenter.Save();
            }
        }

        #endregion

        #region Show Dialog

        /// <summary>
        /// Shows the dialog.
        /// </summary>
        /// <param name="messageBoxParameters">The message box parameters.</param>
        public void ShowDialog(MessageBoxParameters messageBoxParameters)
        {
            (this.m_ParentView).SnapIn.Console.ShowDialog(messageBoxParameters);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">If true, disposing</param>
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
            this.tlpLayout = new System.Windows.Forms.TableLayoutPanel();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.tabHost = new DevExpress.XtraTab.XtraTabControl();
            this.tlpLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabHost)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpLayout
            // 
            this.tlpLayout.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpLayout.ColumnCount = 2;
            this.tlpLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpLayout.Controls.Add(this.btnSave, 0, 0);
            this.tlpLayout.Controls.Add(this.tabHost, 0, 1);
            this.tlpLayout.Location = new System.Drawing.Point(0, 0);
            this.tlpLayout.Name = "tlpLayout";
            this.tlpLayout.RowCount = 2;
            this.tlpLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpLayout.Size = new System.Drawing.Size(530, 418);
            this.tlpLayout.TabIndex = 0;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Image = CYRETIX.Sequoia.Configuration.Properties.Resources.imgSave;
            this.btnSave.Location = new System.Drawing.Point(3, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(94, 24);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "&Save";
            this.btnSave.Click += new System.EventHandler(this.OnBtnSaveClick);
            // 
            // tabHost
            // 
            this.tabHost.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpLayout.SetColumnSpan(this.tabHost, 2);
            this.tabHost.Location = new System.Drawing.Point(3, 33);
            this.tabHost.Name = "tabHost";
            this.tabHost.Size = new System.Drawing.Size(524, 382);
            this.tabHost.TabIndex = 1;
            // 
            // PanelHostView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpLayout);
            this.Name = "PanelHostView";
            this.Size = new System.Drawing.Size(530, 418);
            this.tlpLayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabHost)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
