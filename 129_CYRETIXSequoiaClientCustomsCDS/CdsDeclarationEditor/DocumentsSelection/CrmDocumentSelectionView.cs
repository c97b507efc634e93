/*
 * Dialog control that hosts the presenter's document grid in a panel under a title bar, with OK
 * and Cancel buttons. The presenter passes itself to SetPresenter, which binds OK to its
 * AcceptChangesCommand, and passes its grid control to SetGrid. HostClosing removes the OK binding
 * again.
 */
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Controls.WinForms;
using DevExpress.XtraEditors;
using Microsoft.Practices.Unity;

// ReSharper disable LocalizableElement

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DocumentsSelection
{
    public class CrmDocumentSelectionView : BaseAsynchronousDataView, ICrmDocumentSelectionView
    {
        private ICrmDocumentSelectionPresenter m_Presenter;

        private System.ComponentModel.IContainer components;
        private DialogTitleBar dlgTitle;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;
        private PanelControl pnlGrid;

        public CrmDocumentSelectionView(IUnityContainer unityContainer) : base(unityContainer)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gives the host the view type key and caption, a fixed 770 by 303 requested and minimum
        /// size, and no maximise or minimise boxes.
        /// </summary>
        public IViewInfo GetViewInfo()
        {
            return new ViewInfo
            {
                {ViewInfoNames.ViewTypeName, "view://CrmDocumentSelection"},
                {ViewInfoNames.Caption, "Add Documents, Certificates, Authorisations, etc."},
                {ViewInfoNames.RequestedSize, new System.Drawing.Size(770, 303)},
                {ViewInfoNames.MinimumSize, new System.Drawing.Size(770, 303)},
                {ViewInfoNames.ShowMaximiseBox, false},
                {ViewInfoNames.ShowMinimiseBox, false}
            };
        }

        public void HostClosed()
        {
        }

        public void SetPresenter(ICrmDocumentSelectionPresenter presenter)
        {
            m_Presenter = presenter;

            // Binding needs the presenter's commands to exist already, and the presenter's
            // constructor creates them before calling here.
            SimpleButtonClickCommandBinder.Bind(m_Presenter.AcceptChangesCommand, btnOk);
        }

        public void SetGrid(object controlToHost)
        {
            // Layout is suspended while the panel's children are replaced, so the grid is docked
            // in one layout pass.
            pnlGrid.SuspendLayout();

            // Clear the children of pnlGrid
            pnlGrid.Controls.Clear();

            // Dock the supplied control to the panel
            var content = (Control)controlToHost;
            // The cast requires controlToHost to be a WinForms Control; anything else throws
            // InvalidCastException.
            pnlGrid.Controls.Add(content);
            content.Dock = DockStyle.Fill;

            pnlGrid.ResumeLayout();
        }

        public void HostClosing(ref bool cancel)
        {
            // Releases the OK binding made in SetPresenter.
            SimpleButtonClickCommandBinder.Unbind(btnOk);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only btnOk is bound to a command; btnCancel relies on its DialogResult of Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            dlgTitle = new DialogTitleBar();
            btnOk = new SimpleButton();
            btnCancel = new SimpleButton();
            pnlGrid = new PanelControl();
            ((System.ComponentModel.ISupportInitialize)pnlGrid).BeginInit();
            SuspendLayout();
            // 
            // dlgTitle
            // 
            dlgTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            dlgTitle.BackColor = Color.FromArgb(102, 147, 207);
            dlgTitle.Description = "Select documents/certificates associated with the declaration parties to add to this declaration";
            dlgTitle.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dlgTitle.Location = new Point(0, 0);
            dlgTitle.Margin = new Padding(4);
            dlgTitle.Name = "dlgTitle";
            dlgTitle.Size = new Size(563, 54);
            dlgTitle.TabIndex = 2;
            dlgTitle.Title = "Documents, Certificates, Authorisations, etc.";
            // 
            // btnOk
            // 
            btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOk.Location = new Point(395, 298);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(75, 23);
            btnOk.TabIndex = 9;
            btnOk.Text = "OK";
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(476, 298);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 10;
            btnCancel.Text = "Cancel";
            // 
            // pnlGrid
            // 
            pnlGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            pnlGrid.Appearance.BackColor = Color.FromArgb(227, 239, 255);
            pnlGrid.Appearance.Options.UseBackColor = true;
            pnlGrid.Location = new Point(14, 61);
            pnlGrid.Name = "pnlGrid";
            pnlGrid.Size = new Size(537, 231);
            pnlGrid.TabIndex = 11;
            // 
            // CrmDocumentSelectionView
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(pnlGrid);
            Controls.Add(btnCancel);
            Controls.Add(btnOk);
            Controls.Add(dlgTitle);
            Name = "CrmDocumentSelectionView";
            Size = new Size(563, 331);
            ((System.ComponentModel.ISupportInitialize)pnlGrid).EndInit();
            ResumeLayout(false);
        }
    }
}
