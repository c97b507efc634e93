/*
 * A WinForms dialog view that shows validation problems in a grid control supplied from outside,
 * under a title bar and above a Close button. The presenter arrives through SetPresenter, and both
 * the Close button and HostClosed forward to it. SetDialogCaptionAndDescription should run before
 * GetViewInfo, because the caption reported to the host is read from the field it sets.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Controls.WinForms;
using DevExpress.XtraEditors;
using Microsoft.Practices.Unity;
using System.Windows.Forms;
using System.Drawing;
using System;

namespace CYRETIX.Sequoia.Client.Ctc.Validation.Dialog
{
    public class CtcValidationView : BaseAsynchronousDataView, ICtcValidationView
    {
        private ICtcValidationPresenter m_Presenter;
        private string m_Caption;

        private IContainer components;
        private DialogTitleBar dtbValidationWarnings;
        private Panel pnlGrid;
        private SimpleButton btnClose;

        public CtcValidationView(IUnityContainer unityContainer) : base(unityContainer)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gets a list of <see cref="ViewInfo" /> containing all the information used to setup this view.
        /// </summary>
        /// <returns></returns>
        public IViewInfo GetViewInfo()
        {
            var viewInfo = new ViewInfo();
            viewInfo.Add("info://viewTypeName", "CtcDeclarationValidation");
            viewInfo.Add("info://caption", m_Caption);

            // Sizing
            viewInfo.Add("info://requestedSize", new Size(585, 268));
            // The minimum size equals the requested size, so the host cannot shrink the dialog
            // below its opening size.
            viewInfo.Add("info://minimumSize", new Size(585, 268));
            viewInfo.Add("info://showMaximiseBox", false);
            viewInfo.Add("info://showMinimiseBox", false);

            return viewInfo;
        }

        /// <summary>
        /// Sets the presenter.
        /// </summary>
        /// <param name="validationPresenter"></param>
        public void SetPresenter(ICtcValidationPresenter validationPresenter)
        {
            m_Presenter = validationPresenter;
            // The presenter is stored twice: once typed for this view's own calls, and once as the
            // base class's host presenter.
            BaseHostPresenter = validationPresenter;
        }


        public void SetValidationGridControl(object controlToHost)
        {
            // Throws InvalidCastException if the object is not a WinForms Control.
            Control uControl = (Control)controlToHost;

            // Clearing first means a repeated call replaces the grid instead of stacking a second
            // one.
            pnlGrid.Controls.Clear();

            // Now put the uControl on the region
            pnlGrid.Controls.Add(uControl);
            // Fill docking makes the grid follow the panel, which is anchored on all sides and so
            // resizes with the dialog.
            uControl.Dock = DockStyle.Fill;
        }

        public void SetDialogCaptionAndDescription(ValidationDialogArgs dialogArgs)
        {
            // The caption is only stored here; it reaches the host through GetViewInfo.
            m_Caption = dialogArgs.Caption;
            dtbValidationWarnings.Title = dialogArgs.Title;
            dtbValidationWarnings.Description = dialogArgs.Description;
        }

        public void HostClosed()
        {
            m_Presenter.HostClosed();
        }

        private void ButtonCloseClick(object sender, EventArgs e)
        {
            // Both this handler and HostClosed need SetPresenter to have run first; otherwise
            // m_Presenter is null.
            m_Presenter.CloseViewCommand.Execute(null);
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
            this.dtbValidationWarnings = new DialogTitleBar();
            this.pnlGrid = new Panel();
            this.btnClose = new SimpleButton();
            this.SuspendLayout();
            //
            // dtbValidationWarnings
            //
            this.dtbValidationWarnings.BackColor = Color.FromArgb(102, 147, 207);
            this.dtbValidationWarnings.Description = "Please consider addressing the errors shown below.";
            this.dtbValidationWarnings.Dock = DockStyle.Top;
            this.dtbValidationWarnings.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.dtbValidationWarnings.Location = new Point(0, 0);
            this.dtbValidationWarnings.Margin = new Padding(4);
            this.dtbValidationWarnings.Name = "dtbValidationWarnings";
            this.dtbValidationWarnings.Size = new Size(473, 50);
            this.dtbValidationWarnings.TabIndex = 3;
            this.dtbValidationWarnings.Title = "Potential Errors Detected";
            //
            // pnlGrid
            //
            this.pnlGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlGrid.Location = new Point(10, 62);
            this.pnlGrid.Name = "pnlGrid";
            this.pnlGrid.Size = new Size(449, 219);
            this.pnlGrid.TabIndex = 4;
            //
            // btnClose
            //
            this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new Point(384, 287);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 23);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "&Close";
            this.btnClose.Click += new EventHandler(this.ButtonCloseClick);
            //
            // CtcValidationView
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.pnlGrid);
            this.Controls.Add(this.dtbValidationWarnings);
            this.Name = "CtcValidationView";
            this.Size = new Size(473, 318);
            this.ResumeLayout(false);
        }
    }
}
