/*
 * WinForms dialog that hosts the validation grid under a title bar with a Close button and
 * forwards user and host actions to its presenter. The presenter registers itself through
 * SetPresenter and later supplies the grid control, which is docked into the panel. GetViewInfo
 * gives the host the caption, the requested size and window-button settings.
 */
using System;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using Microsoft.Practices.Unity;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using DevExpress.XtraEditors;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Validation
{
    public class CdsDeclarationValidationView : BaseAsynchronousDataView, ICdsDeclarationValidationView
    {
        private ICdsDeclarationValidationPresenter m_Presenter;

        public CdsDeclarationValidationView(IUnityContainer unityContainer)
            : base(unityContainer)
        {
            InitializeComponent();    
        }

        public void SetPresenter(ICdsDeclarationValidationPresenter validationPresenter)
        {
            m_Presenter = validationPresenter;
            // Also set as the base view's host presenter, so base-class behaviour reaches the same
            // presenter.
            BaseHostPresenter = validationPresenter;
        }

        public void SetValidationGridControl(object controlToHost)
        {           
            var boundControl = (Control)controlToHost;
            // Clearing first means each rebuilt grid replaces the previous one instead of
            // stacking. The argument must be a Control, or the cast throws.
            pnlGrid.Controls.Clear();
            pnlGrid.Controls.Add(boundControl);
            boundControl.Dock = DockStyle.Fill;
        }
 
        public IViewInfo GetViewInfo()
        {
            var viewInfo = new ViewInfo();
            viewInfo.Add("info://viewTypeName", "CdsDeclarationValidation");
            viewInfo.Add("info://caption", Resources.CdsDeclarationValidationCaption);
            viewInfo.Add("info://requestedSize", new Size(473,236));
            // Maximise and minimise buttons are hidden for this dialog.
            viewInfo.Add("info://showMaximiseBox", false);
            viewInfo.Add("info://showMinimiseBox", false);
            return viewInfo;
        }

        private void ButtonCloseClick(object sender, EventArgs e)
        {
            // Goes through the presenter's command, so the button and the external close event
            // both close the view by publishing the same event.
            m_Presenter.CloseViewCommand.Execute(null);
        }
        
        public void HostClosed()
        {
            // Forwards to the presenter, which releases its grid and event subscriptions;
            // SetPresenter must have been called first.
            m_Presenter.HostClosed();
        }

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        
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
            this.dtbValidationWarnings.TabIndex = 2;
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
            this.pnlGrid.TabIndex = 3;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(384, 287);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "&Close";
            this.btnClose.Click += new System.EventHandler(this.ButtonCloseClick);
            // 
            // CdsDeclarationValidationView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.pnlGrid);
            this.Controls.Add(this.dtbValidationWarnings);
            this.Name = "CdsDeclarationValidationView";
            this.Size = new System.Drawing.Size(473, 318);
            this.ResumeLayout(false);
        }
        #endregion
        private CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar dtbValidationWarnings;
        private Panel pnlGrid;
        private SimpleButton btnClose;
      
    }
}
