/*
 * Hosts the selection dialog, which has a title bar, a panel that receives the presenter's grid
 * control, and OK and Cancel buttons. The presenter calls SetPresenter to bind its accept command
 * to OK and calls SetGrid to place the grid. HostClosing removes that binding.
 */
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using Microsoft.Practices.Unity;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.Controls.WinForms;
using DevExpress.XtraEditors;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.AdditionalInformationSelection
{
    public class CrmAdditionalInformationSelectionView : BaseAsynchronousDataView, ICrmAdditionalInformationSelectionView
    {
        private ICrmAdditionalInformationSelectionPresenter m_Presenter;
        private ViewObjects.CrmCdsDeclarationAdditionalInformationViewObject m_ViewObject;
        private System.ComponentModel.IContainer components;
        private DialogTitleBar dlgTitle;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.PanelControl pnlGrid;

        public CrmAdditionalInformationSelectionView(IUnityContainer unityContainer) : base(unityContainer)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Describes the dialog to its host: a type key, a caption, and a fixed requested and
        /// minimum size of 770 by 303, with the maximise and minimise boxes hidden.
        /// </summary>
        public IViewInfo GetViewInfo()
        {
            ViewInfo viewInfo = new ViewInfo();
            viewInfo.Add("info://viewTypeName", "view://CrmAdditionalInformationSelection");
            viewInfo.Add("info://caption", "Add AI Statements");
            viewInfo.Add("info://requestedSize", new Size(770, 303));
            viewInfo.Add("info://minimumSize", new Size(770, 303));
            viewInfo.Add("info://showMaximiseBox", false);
            viewInfo.Add("info://showMinimiseBox", false);

            return viewInfo;
        }

        public void HostClosed()
        {
        }

        public void SetPresenter(ICrmAdditionalInformationSelectionPresenter presenter)
        {
            m_Presenter = presenter;
            // Clicking OK runs AcceptChangesCommand; the binding is undone in HostClosing.
            SimpleButtonClickCommandBinder.Bind(m_Presenter.AcceptChangesCommand, btnOk);
        }

        public void SetGrid(object controlToHost)
        {
            // Layout is suspended while the old control is removed and the new one added, so the
            // panel is laid out once on resume.
            pnlGrid.SuspendLayout();
            pnlGrid.Controls.Clear();

            // The argument is cast directly, so anything that is not a Control throws
            // InvalidCastException.
            var control = (Control)controlToHost;
            pnlGrid.Controls.Add(control);
            control.Dock = DockStyle.Fill;

            pnlGrid.ResumeLayout();
        }

        public void HostClosing(ref bool cancel)
        {
            SimpleButtonClickCommandBinder.Unbind(btnOk);
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components container only when Dispose is called explicitly.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.dlgTitle = new DialogTitleBar();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.pnlGrid = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pnlGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // dlgTitle
            // 
            this.dlgTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dlgTitle.BackColor =   System.Drawing.Color.FromArgb(102,147,207);
            this.dlgTitle.Description = "Select AI Statements associated with the declaration parties to add to this declaration";
            this.dlgTitle.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dlgTitle.Location = new System.Drawing.Point(0, 0);
            this.dlgTitle.Margin = new System.Windows.Forms.Padding(4);
            this.dlgTitle.Name = "dlgTitle";
            this.dlgTitle.Size = new System.Drawing.Size(563, 54);
            this.dlgTitle.TabIndex = 2;
            this.dlgTitle.Title = "AI Statements";
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(395, 298);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 9;
            this.btnOk.Text = "OK";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(476, 298);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.Text = "Cancel";
            // 
            // pnlGrid
            // 
            this.pnlGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlGrid.Appearance.BackColor =   System.Drawing.Color.FromArgb(227,239,255);
            this.pnlGrid.Appearance.Options.UseBackColor = true;
            this.pnlGrid.Location = new System.Drawing.Point(14, 61);
            this.pnlGrid.Name = "pnlGrid";
            this.pnlGrid.Size = new System.Drawing.Size(537, 231);
            this.pnlGrid.TabIndex = 11;
            // 
            // CrmAdditionalInformationSelectionView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlGrid);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.dlgTitle);
            this.Name = "CrmAdditionalInformationSelectionView";
            this.Size = new System.Drawing.Size(563, 331);
            ((System.ComponentModel.ISupportInitialize)(this.pnlGrid)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
