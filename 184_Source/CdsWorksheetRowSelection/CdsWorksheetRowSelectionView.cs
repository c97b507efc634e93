/*
 * A dialog body that places two externally built controls (a worksheet header list and a worksheet
 * row list) into its own panels and sends the OK click to a presenter. SetPresenter must run
 * before an OK click or HostClosed, since both use Presenter without a null check.
 * SetDialogSettings should run before GetViewInfo, because the window caption reported to the host
 * is read from the stored caption field. Cancel has no handler here and relies only on its
 * DialogResult.
 */
#region References
using System;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Common.Domain.Entities;
using Microsoft.Practices.Unity;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.Common.Query;
using Omu.ValueInjecter;

#endregion

namespace CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetRowSelection
{
    public class CdsWorksheetRowSelectionView : BaseAsynchronousDataView, ICdsWorksheetRowSelectionView
    {
        #region private fields

        /// <summary>
        /// Holds the caption until GetViewInfo reports it to the host; it stays null if
        /// SetDialogSettings was never called.
        /// </summary>
        private string m_DialogCaption;

        #endregion

        #region public constructors

        public CdsWorksheetRowSelectionView(IUnityContainer unityContainer) : base(unityContainer)
        {
            InitializeComponent();
        }

        #endregion

        #region public properties

        public object BindingSource { get; set; }
        public ICreateImportDataPresenter Presenter { get; set; }

        #endregion

        #region ICdsWorksheetRowSelectionView implementation

        public void SetPresenter(ICreateImportDataPresenter worksheetOrganisationalPresenter)
        {
            Presenter = worksheetOrganisationalPresenter;
            // The cast throws InvalidCastException unless the presenter also implements
            // IBaseAsynchronousDataViewPresenter.
            BaseHostPresenter = (IBaseAsynchronousDataViewPresenter)worksheetOrganisationalPresenter;
        }

        public void SetHeaderListView(Control controlToSet)
        {
            // Clearing first keeps exactly one hosted control in the panel; Controls.Clear removes
            // the old control without disposing it.
            if (pnlWorksheetHeaders.Controls.Count > 0)
                pnlWorksheetHeaders.Controls.Clear();
            // Fill docking makes the supplied control resize with the panel, which grows with the
            // middle percent row of the layout.
            controlToSet.Dock = DockStyle.Fill;
            pnlWorksheetHeaders.Controls.Add(controlToSet);
        }

        public void SetRowListView(Control controlToSet)
        {
            if (pnlGrid.Controls.Count > 0)
                pnlGrid.Controls.Clear();
            controlToSet.Dock = DockStyle.Fill;
            pnlGrid.Controls.Add(controlToSet);
        }

        /// <summary>
        /// The title and description overwrite the designer defaults on the title bar at once,
        /// while the caption is only stored.
        /// </summary>
        public void SetDialogSettings(string caption, string title, string description)
        {
            m_DialogCaption = caption;
            dlgTitle.Title = title;
            dlgTitle.Description = description;
        }

        #endregion

        #region Button Event Handlers

        void OnBtnOkClick(object sender, EventArgs e)
        {
            // The command is executed with a null parameter, so it must not depend on one.
            Presenter.CreateTransitionalDataCommand.Execute(null);
        }

        #endregion

        #region IViewInfoProvider

        public IViewInfo GetViewInfo()
        {
            // Requested and minimum size are both 800 by 600, so the host cannot shrink the window
            // below its opening size.
            return new ViewInfo()
            {
                { "info://viewTypeName", "view://createDeclarationFromWorksheetDialog/" },
                { "info://caption", m_DialogCaption },
                { "info://requestedSize", new Size(800, 600) },
                { "info://minimumSize", new Size(800, 600) },
                { "info://showMaximiseBox", false },
                { "info://showMinimiseBox", false }
            };
        }

        #endregion

        #region INotifyWindowClosed

        public void HostClosed()
        {
            // Forwards the host window's closing to the presenter so it can react when the dialog
            // goes away.
            Presenter.HostClosed();
        }

        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on the explicit disposing path, not during
            // finalisation.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            this.tlpWorksheetEditor = new System.Windows.Forms.TableLayoutPanel();
            this.pnlGrid = new System.Windows.Forms.Panel();
            this.dlgTitle = new CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.pnlWorksheetHeaders = new System.Windows.Forms.Panel();
            this.tlpWorksheetEditor.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpWorksheetEditor
            // 
            this.tlpWorksheetEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpWorksheetEditor.ColumnCount = 1;
            this.tlpWorksheetEditor.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpWorksheetEditor.Controls.Add(this.pnlGrid, 0, 1);
            this.tlpWorksheetEditor.Controls.Add(this.pnlWorksheetHeaders, 0, 0);
            this.tlpWorksheetEditor.Location = new System.Drawing.Point(0, 58);
            this.tlpWorksheetEditor.Name = "tlpWorksheetEditor";
            this.tlpWorksheetEditor.RowCount = 3;
            this.tlpWorksheetEditor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 137F));
            this.tlpWorksheetEditor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpWorksheetEditor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tlpWorksheetEditor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpWorksheetEditor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpWorksheetEditor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpWorksheetEditor.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpWorksheetEditor.Size = new System.Drawing.Size(1066, 417);
            this.tlpWorksheetEditor.TabIndex = 4;
            // 
            // pnlGrid
            // 
            this.pnlGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlGrid.Location = new System.Drawing.Point(3, 140);
            this.pnlGrid.Name = "pnlGrid";
            this.pnlGrid.Size = new System.Drawing.Size(1060, 273);
            this.pnlGrid.TabIndex = 8;
            // 
            // dlgTitle
            // 
            this.dlgTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dlgTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(102)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.dlgTitle.Description = "Create declaration by organising the worksheet rows into required declaration it" +
                "ems";
            this.dlgTitle.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dlgTitle.Location = new System.Drawing.Point(4, 4);
            this.dlgTitle.Margin = new System.Windows.Forms.Padding(4);
            this.dlgTitle.Name = "dlgTitle";
            this.dlgTitle.Size = new System.Drawing.Size(1058, 50);
            this.dlgTitle.TabIndex = 5;
            this.dlgTitle.Title = "Create Declaration from Worksheet(s)";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(979, 481);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Cancel";
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(898, 481);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 8;
            this.btnOk.Text = "OK";
            this.btnOk.Click += OnBtnOkClick;
            // 
            // pnlWorksheetHeaders
            // 
            this.pnlWorksheetHeaders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlWorksheetHeaders.Location = new System.Drawing.Point(3, 3);
            this.pnlWorksheetHeaders.Name = "pnlWorksheetHeaders";
            this.pnlWorksheetHeaders.Size = new System.Drawing.Size(1060, 131);
            this.pnlWorksheetHeaders.TabIndex = 9;
            // 
            // CdsWorksheetRowSelectionView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.dlgTitle);
            this.Controls.Add(this.tlpWorksheetEditor);
            this.Name = "CdsWorksheetRowSelectionView";
            this.Size = new System.Drawing.Size(1066, 515);
            this.tlpWorksheetEditor.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tlpWorksheetEditor;
        private System.Windows.Forms.Panel pnlGrid;
        private CYRETIX.Sequoia.Controls.WinForms.DialogTitleBar dlgTitle;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private System.Windows.Forms.Panel pnlWorksheetHeaders;

        /// <summary>
        /// Explicit implementation so callers holding the interface reach the base control's
        /// validation.
        /// </summary>
        bool ICdsWorksheetRowSelectionView.Validate()
        {
            return base.Validate();
        }
    }
}
