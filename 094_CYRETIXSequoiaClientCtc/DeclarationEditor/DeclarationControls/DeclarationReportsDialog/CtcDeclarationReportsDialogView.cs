/*
 * Hosts a report grid supplied from outside and turns the Email, View/Print and Print TAD buttons
 * into presenter commands. The host window reads this dialog's size limits and caption from
 * GetViewInfo. SetPresenter must run before any button click or HostClosed, because those calls
 * dereference m_Presenter without a null check. Cancel has no click handler. It only carries
 * DialogResult.Cancel for the hosting form to act on. The new-report button can be disabled or
 * hidden independently of the others.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Ctc.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Controls.WinForms;
using DevExpress.XtraEditors;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.DeclarationControls.DeclarationReportsDialog
{
    public class CtcDeclarationReportsDialogView : BaseAsynchronousDataView, ICtcDeclarationReportsDialogView, INotifyWindowClosed
    {
        #region member variables

        private ICtcDeclarationReportsDialogPresenter m_Presenter;
        private System.ComponentModel.IContainer components;

        private DialogTitleBar dtbDeclarationReports;
        private SimpleButton btnEmail;
        private SimpleButton btnCancel;
        private SimpleButton btnViewPrint;
        private SimpleButton btnNewReport;
        private Panel pnlReportList;

        #endregion

        #region constructors

        public CtcDeclarationReportsDialogView(IUnityContainer unityContainer)
            : base(unityContainer)
        {
            InitializeComponent();
        }
        #endregion

        #region public methods

        /// <summary>
        /// The argument must be a Control, or the cast throws InvalidCastException. The panel is
        /// cleared first, so only one grid is hosted and docked to fill it at a time.
        /// </summary>
        public void SetGrid(object gridToHost)
        {
            var control = (Control)gridToHost;
            pnlReportList.Controls.Clear();
            pnlReportList.Controls.Add(control);
            control.Dock = DockStyle.Fill;
        }

        public void DisableNewReportButton()
        {
            btnNewReport.Enabled = false;
        }

        /// <summary>
        /// Visible and Enabled are set together, so showing the button again also undoes an earlier
        /// DisableNewReportButton.
        /// </summary>
        public void ToggleNewReportButtonVisible(bool isVisible)
        {
            btnNewReport.Visible = isVisible;
            btnNewReport.Enabled = isVisible;
        }

        #endregion

        #region Implementation of ICtcDeclarationReportsDialogView
        /// <summary>
        /// The same presenter is stored twice: once with its specific interface type to reach the
        /// commands, and once as the base class's host presenter.
        /// </summary>
        public void SetPresenter(ICtcDeclarationReportsDialogPresenter presenter)
        {
            //set interface implementation
            m_Presenter = presenter;

            //set base class presenter
            BaseHostPresenter = presenter;
        }

        public IViewInfo GetViewInfo()
        {
            var viewInfo = new ViewInfo();
            viewInfo.Add("info://viewTypeName", "view://ctcDeclarationReportsDialogView");
            viewInfo.Add("info://caption", Resources.CtcDeclarationReportsCaption);
            // The requested size equals the maximum, so the dialog opens at its largest. Both
            // width limits are 518, so only the height can change, between 200 and 289.
            viewInfo.Add("info://requestedSize", new Size(518, 289));
            viewInfo.Add("info://minimumSize", new Size(518, 200));
            viewInfo.Add("info://maximumSize", new Size(518, 289));
            viewInfo.Add("info://showMaximiseBox", false);
            viewInfo.Add("info://showMinimiseBox", false);
            viewInfo.Add("info://showInTaskBar", true);
            return viewInfo;
        }
        #endregion

        #region control events

        void OnEmailButtonClick(object sender, EventArgs e)
        {
            // The commands are executed with no parameter, so any report selection has to be read
            // by the presenter itself.
            m_Presenter.EmailCommand.Execute(null);
        }

        void OnViewPrintButtonClick(object sender, EventArgs e)
        {
            m_Presenter.ViewPrintCommand.Execute(null);
        }

        void OnNewReportButtonClick(object sender, EventArgs e)
        {
            // The button labelled "Print TAD" runs the presenter's PrintTadReportCommand.
            m_Presenter.PrintTadReportCommand.Execute(null);
        }

        #endregion

        #region INotifyWindowClosed implementation

        /// <summary>
        /// Passes the host window's close notification on to the presenter.
        /// </summary>
        public void HostClosed()
        {
            m_Presenter.HostClosed();
        }

        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose; the base class
            // still runs in both cases.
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
            this.dtbDeclarationReports = new DialogTitleBar();
            this.btnEmail = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.btnViewPrint = new SimpleButton();
            this.btnNewReport = new SimpleButton();
            this.pnlReportList = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // dtbDeclarationReports
            // 
            this.dtbDeclarationReports.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
            this.dtbDeclarationReports.BackColor = Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.dtbDeclarationReports.Description = "Generate a new declaration report or select an existing report to print / view / email";
            this.dtbDeclarationReports.Font = new Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtbDeclarationReports.Location = new Point(0, 0);
            this.dtbDeclarationReports.Margin = new Padding(4);
            this.dtbDeclarationReports.Name = "dtbDeclarationReports";
            this.dtbDeclarationReports.Size = new Size(518, 52);
            this.dtbDeclarationReports.TabIndex = 0;
            this.dtbDeclarationReports.Title = "Print Declaration Reports";
            // 
            // btnEmail
            // 
            this.btnEmail.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right));
            this.btnEmail.Location = new Point(330, 258);
            this.btnEmail.Name = "btnEmail";
            this.btnEmail.Size = new Size(100, 23);
            this.btnEmail.TabIndex = 5;
            this.btnEmail.Text = "Email";
            this.btnEmail.Click += new EventHandler(OnEmailButtonClick);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right));
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(435, 258);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            // 
            // btnViewPrint
            // 
            this.btnViewPrint.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right));
            this.btnViewPrint.Location = new Point(223, 258);
            this.btnViewPrint.Name = "btnViewPrint";
            this.btnViewPrint.Size = new Size(100, 23);
            this.btnViewPrint.TabIndex = 4;
            this.btnViewPrint.Text = "View/Print";
            this.btnViewPrint.Click += new EventHandler(OnViewPrintButtonClick);
            // 
            // btnNewReport
            // 
            this.btnNewReport.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Left));
            this.btnNewReport.Location = new Point(8, 258);
            this.btnNewReport.Name = "btnNewReport";
            this.btnNewReport.Size = new Size(100, 23);
            this.btnNewReport.TabIndex = 2;
            this.btnNewReport.Text = "Print TAD";
            this.btnNewReport.Click += new EventHandler(OnNewReportButtonClick);
            // 
            // pnlReportList
            // 
            this.pnlReportList.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right));
            this.pnlReportList.BorderStyle = BorderStyle.FixedSingle;
            this.pnlReportList.Location = new Point(8, 68);
            this.pnlReportList.Name = "pnlReportList";
            this.pnlReportList.Size = new Size(502, 176);
            this.pnlReportList.TabIndex = 1;
            // 
            // CtcDeclarationReportsDialogView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.pnlReportList);
            this.Controls.Add(this.btnNewReport);
            this.Controls.Add(this.btnViewPrint);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnEmail);
            this.Controls.Add(this.dtbDeclarationReports);
            this.Name = "CtcDeclarationReportsDialogView";
            this.Size = new Size(518, 289);
            this.ResumeLayout(false);
        }

        #endregion

        #endregion

    }
}
