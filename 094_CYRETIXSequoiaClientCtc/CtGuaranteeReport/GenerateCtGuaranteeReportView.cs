/*
 * WinForms user control forming the CT guarantee report dialog: a title bar, a panel that receives
 * the query host's criteria control, and Cancel and Generate Report buttons. The presenter passes
 * itself to SetPresenter, which binds the buttons to its commands, and HostClosed removes those
 * bindings again. GetViewInfo tells the hosting window how to size and present it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Composite.WinForms.Views;

namespace CYRETIX.Sequoia.Client.Ctc.CtGuaranteeReport
{
    public class GenerateCtGuaranteeReportView : UserControl, IGenerateCtGuaranteeReportView, ISequoiaView, IViewInfoProvider, INotifyWindowClosed
    {
        private IGenerateCtGuaranteeReportPresenter m_Presenter;

        #region SimpleXaml Auto-generated

        public GenerateCtGuaranteeReportView()
        {
            InitializeComponent();
        }

        private IContainer components;
        private CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar dialogTitleBar;
        private Panel pnlSearchCriteria;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnGenerateReport;

        #endregion


        #region IGenerateCtGuaranteeReportView Members

        public IViewInfo GetViewInfo()
        {
            var viewInfo = new ViewInfo();

            // Requested and minimum size are the same 860 by 350, so the window cannot be shrunk
            // below its opening size.
            viewInfo.Add("info://requestedSize", new Size(860, 350));
            viewInfo.Add("info://minimumSize", new Size(860, 350));
            viewInfo.Add("info://caption", "CT Guarantee Report");
            viewInfo.Add("info://showMaximiseBox", false);
            viewInfo.Add("info://showMinimiseBox", false);
            viewInfo.Add("info://showInTaskBar", false);
            viewInfo.Add("info://viewTypeName", "view://ctc/ctGuaranteeReportView/");
            return viewInfo;
        }

        public void SetSearchCriteriaControl(object control)
        {
            // Clearing first means a repeated call replaces the criteria control instead of adding
            // a second one; an argument that is not a Control makes the cast throw
            // InvalidCastException.
            pnlSearchCriteria.Controls.Clear();
            var searchCriteriaControl = (Control)control;
            pnlSearchCriteria.Controls.Add(searchCriteriaControl);
            searchCriteriaControl.Dock = DockStyle.Fill;
        }

        public void SetPresenter(IGenerateCtGuaranteeReportPresenter presenter)
        {
            m_Presenter = presenter;

            // Each button is unbound before being bound, so calling this again leaves it tied only
            // to the new presenter's command.
            SimpleButtonClickCommandBinder.Unbind(btnCancel);
            SimpleButtonClickCommandBinder.Bind(m_Presenter.CancelCommand, btnCancel);

            SimpleButtonClickCommandBinder.Unbind(btnGenerateReport);
            SimpleButtonClickCommandBinder.Bind(m_Presenter.GenerateReportCommand, btnGenerateReport);
        }

        /// <summary>
        /// Releases both button bindings when the host window closes, so the buttons no longer hold
        /// the presenter's commands.
        /// </summary>
        public void HostClosed()
        {
            SimpleButtonClickCommandBinder.Unbind(btnCancel);
            SimpleButtonClickCommandBinder.Unbind(btnGenerateReport);
        }

        #endregion

        #region SimpleXaml Auto-generated designer code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dialogTitleBar = new CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
            this.pnlSearchCriteria = new System.Windows.Forms.Panel();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnGenerateReport = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // dialogTitleBar
            // 
            this.dialogTitleBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dialogTitleBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.dialogTitleBar.Description = "Set the criteria to build your CT Guarantee report. When the report is ready to b" +
                "e downloaded a notification will be published to your notification panel.";
            this.dialogTitleBar.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.dialogTitleBar.Location = new System.Drawing.Point(0, 0);
            this.dialogTitleBar.Margin = new System.Windows.Forms.Padding(4);
            this.dialogTitleBar.Name = "dialogTitleBar";
            this.dialogTitleBar.Size = new System.Drawing.Size(607, 50);
            this.dialogTitleBar.TabIndex = 0;
            this.dialogTitleBar.Title = "CT Guarantee Report";
            // 
            // pnlSearchCriteria
            // 
            this.pnlSearchCriteria.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlSearchCriteria.Location = new System.Drawing.Point(0, 50);
            this.pnlSearchCriteria.Name = "pnlSearchCriteria";
            this.pnlSearchCriteria.Size = new System.Drawing.Size(607, 229);
            this.pnlSearchCriteria.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(524, 285);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            // 
            // btnGenerateReport
            // 
            this.btnGenerateReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGenerateReport.Location = new System.Drawing.Point(423, 285);
            this.btnGenerateReport.Name = "btnGenerateReport";
            this.btnGenerateReport.Size = new System.Drawing.Size(93, 23);
            this.btnGenerateReport.TabIndex = 2;
            this.btnGenerateReport.Text = "Generate Report";
            // 
            // GenerateCtGuaranteeReportView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlSearchCriteria);
            this.Controls.Add(this.btnGenerateReport);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.dialogTitleBar);
            this.Name = "GenerateCtGuaranteeReportView";
            this.Size = new System.Drawing.Size(607, 316);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
