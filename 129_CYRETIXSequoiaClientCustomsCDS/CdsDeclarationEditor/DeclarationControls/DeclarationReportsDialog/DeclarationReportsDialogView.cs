/*
 * A WinForms dialog view that hosts a report-list grid supplied from outside and passes button
 * clicks on to a presenter's commands. SetPresenter must run before any button click or
 * HostClosed, because those handlers call the stored presenter directly. GetViewInfo describes the
 * hosting window's caption, sizes and box settings.
 */
using System;
using System.Windows.Forms;

using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using Microsoft.Practices.Unity;

using System.Drawing;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.DeclarationReportsDialog
{
public class DeclarationReportsDialogView : BaseAsynchronousDataView, IDeclarationReportsDialogView
{
    /// <summary>
    /// Set by SetPresenter; every click handler and HostClosed dereference it.
    /// </summary>
    private IDeclarationReportsDialogPresenter m_Presenter;

    public DeclarationReportsDialogView(IUnityContainer unityContainer) : base(unityContainer)
    {
        InitializeComponent();
    }

    public void SetGrid(Object gridToHost)
    {
	    // The grid arrives as Object and is cast to Control, so an argument that is not a Control
	    // throws InvalidCastException.
	    Control c = (Control)gridToHost;   
        // Clearing first makes a repeat call replace the earlier grid rather than stack a second
        // one in the panel.
        pnlReportList.Controls.Clear();
        pnlReportList.Controls.Add(c);
        c.Dock = DockStyle.Fill;
    }

    public void DisableNewReportButton()
    {
        btnNewReport.Enabled = false;
    }

    public void ToggleNewReportButton(bool isVisible)
    {
        // Visibility and enabled state change together, so a hidden button cannot be triggered,
        // whereas DisableNewReportButton only disables it.
        btnNewReport.Visible = isVisible;
        btnNewReport.Enabled = isVisible;
    }
    public void ToggleFsdReportButton(bool isVisible)
    {
        btnFsdReport.Visible = isVisible;
        btnFsdReport.Enabled = isVisible;
    }

    public void SetPresenter(IDeclarationReportsDialogPresenter presenter)
    {
	    m_Presenter = presenter;
        // Stored twice: privately for the command calls, and as BaseHostPresenter for the base
        // view.
        BaseHostPresenter = presenter;
    }

    public IViewInfo GetViewInfo()
    {
	    ViewInfo retVal = new ViewInfo();
	    retVal.Add("info://viewTypeName", "view://cdsDeclarationReportsDialogView");
	    retVal.Add("info://caption", Resources.CdsDeclarationReportsCaption);
	    // Equal minimum and maximum widths fix the width at 518; the height may range from 200 up
	    // to the requested 289.
	    retVal.Add("info://requestedSize", new Size(518, 289));
	    retVal.Add("info://minimumSize", new Size(518, 200));
	    retVal.Add("info://maximumSize", new Size(518, 289));
        retVal.Add("info://showMaximiseBox", false);
        retVal.Add("info://showMinimiseBox", false);
        retVal.Add("info://showInTaskBar", true);
        return retVal;
    }

    private void OnEmailButtonClick(object sender, EventArgs e)
    {
	    // Every command here is executed with a null parameter.
	    m_Presenter.EmailCommand.Execute(null);
    }

    private void OnViewPrintButtonClick(object sender, EventArgs e)
    {
	    m_Presenter.ViewPrintCommand.Execute(null);
    }

    private void OnNewReportButtonClick(object sender, EventArgs e)
    {    
        m_Presenter.NewReportCommand.Execute(null);
    }

    #region INotifyWindowClosed Members

    public void HostClosed()
    {
        m_Presenter.HostClosed();
    }

    #endregion

    private void OnNewFsdReportButtonClick(object sender, EventArgs e)
    {
        m_Presenter.NewFsdReportCommand.Execute(null);
    }

    protected override void Dispose(bool disposing)
    {
        // Designer components are released only when disposing is true; the base class is always
        // called afterwards.
        if( disposing )
        {
            if(components  != null)
            {
                components.Dispose();
            }
        }
        base.Dispose( disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            this.dtbDeclarationReports = new CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
            this.btnEmail = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnViewPrint = new DevExpress.XtraEditors.SimpleButton();
            this.btnNewReport = new DevExpress.XtraEditors.SimpleButton();
            this.pnlReportList = new System.Windows.Forms.Panel();
            this.btnFsdReport = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // dtbDeclarationReports
            // 
            this.dtbDeclarationReports.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtbDeclarationReports.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.dtbDeclarationReports.Description = "Generate a new declaration report or select an existing report to print / view / " +
                "email";
            this.dtbDeclarationReports.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtbDeclarationReports.Location = new System.Drawing.Point(0, 0);
            this.dtbDeclarationReports.Margin = new System.Windows.Forms.Padding(4);
            this.dtbDeclarationReports.Name = "dtbDeclarationReports";
            this.dtbDeclarationReports.Size = new System.Drawing.Size(518, 52);
            this.dtbDeclarationReports.TabIndex = 0;
            this.dtbDeclarationReports.Title = "Print Declaration Reports";
            // 
            // btnEmail
            // 
            this.btnEmail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEmail.Location = new System.Drawing.Point(330, 258);
            this.btnEmail.Name = "btnEmail";
            this.btnEmail.Size = new System.Drawing.Size(100, 23);
            this.btnEmail.TabIndex = 5;
            this.btnEmail.Text = "Email";
            this.btnEmail.Click += new System.EventHandler(this.OnEmailButtonClick);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(435, 258);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            // 
            // btnViewPrint
            // 
            this.btnViewPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnViewPrint.Location = new System.Drawing.Point(223, 258);
            this.btnViewPrint.Name = "btnViewPrint";
            this.btnViewPrint.Size = new System.Drawing.Size(100, 23);
            this.btnViewPrint.TabIndex = 4;
            this.btnViewPrint.Text = "View/Print";
            this.btnViewPrint.Click += new System.EventHandler(this.OnViewPrintButtonClick);
            // 
            // btnNewReport
            // 
            this.btnNewReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnNewReport.Location = new System.Drawing.Point(8, 258);
            this.btnNewReport.Name = "btnNewReport";
            this.btnNewReport.Size = new System.Drawing.Size(100, 23);
            this.btnNewReport.TabIndex = 2;
            this.btnNewReport.Text = "New Report";
            this.btnNewReport.Click += new System.EventHandler(this.OnNewReportButtonClick);
            // 
            // pnlReportList
            // 
            this.pnlReportList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlReportList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlReportList.Location = new System.Drawing.Point(8, 68);
            this.pnlReportList.Name = "pnlReportList";
            this.pnlReportList.Size = new System.Drawing.Size(502, 176);
            this.pnlReportList.TabIndex = 1;
            // 
            // btnFsdReport
            // 
            this.btnFsdReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnFsdReport.Location = new System.Drawing.Point(113, 258);
            this.btnFsdReport.Name = "btnFsdReport";
            this.btnFsdReport.Size = new System.Drawing.Size(100, 23);
            this.btnFsdReport.TabIndex = 3;
            this.btnFsdReport.Text = "FSD Report";
            this.btnFsdReport.Visible = false;
            this.btnFsdReport.Click += new System.EventHandler(this.OnNewFsdReportButtonClick);
            // 
            // DeclarationReportsDialogView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnFsdReport);
            this.Controls.Add(this.pnlReportList);
            this.Controls.Add(this.btnNewReport);
            this.Controls.Add(this.btnViewPrint);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnEmail);
            this.Controls.Add(this.dtbDeclarationReports);
            this.Name = "DeclarationReportsDialogView";
            this.Size = new System.Drawing.Size(518, 289);
            this.ResumeLayout(false);

    }
    #endregion

	private System.ComponentModel.IContainer components;
	private CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar dtbDeclarationReports;
	private DevExpress.XtraEditors.SimpleButton btnEmail;
	private DevExpress.XtraEditors.SimpleButton btnCancel;
	private DevExpress.XtraEditors.SimpleButton btnViewPrint;
    private DevExpress.XtraEditors.SimpleButton btnNewReport;
    private System.Windows.Forms.Panel pnlReportList;
    private DevExpress.XtraEditors.SimpleButton btnFsdReport;

    }
}
