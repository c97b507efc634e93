/*
 * Shows a list of error messages, each with a small error icon, in a read-only grid under a
 * heading, with an OK button bound to the presenter's close command. The caller uses ConfigureView
 * to supply options, SetPresenter to attach the presenter and SetErrors to fill the grid.
 * GetViewInfo reads the options and HostClosed uses the presenter, so each needs its setter to
 * have run first.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Interface.ReusableErrorDialog;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Controls.WinForms.Properties;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace CYRETIX.Sequoia.Controls.WinForms.ReusableErrorDialog
{
    /// <summary>
    /// Dialog for displaying entity errors
    /// </summary>
    public class ReusableErrorDialog : UserControl, IReusableErrorDialog
    {
        /// <summary>
        /// Options from ConfigureView; null until it runs.
        /// </summary>
        private ReusableErrorDialogOptions m_DialogOptionses;
        private IReusableErrorDialogPresenter m_DialogPresenter;

        private IContainer components;
        private Panel panel1;
        private PictureBox pictureBox1;
        private Label lblErrorLabel;
        private SimpleButton btnPrint;
        private SimpleButton okButton;
        private ImageList imageList1;
        private BindingSource customListBoxItemBindingSource;
        private GridControl grdDeclarationErrors;
        private GridView gridView1;
        private GridColumn grdImage;
        private GridColumn grdError;
        private RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private RepositoryItemMemoEdit repositoryItemMemoEdit1;

        /// <summary>
        /// Constructor
        /// </summary>
        public ReusableErrorDialog()
        {
            InitializeComponent();
        }

        public IViewInfo GetViewInfo()
        {
            var viewInfo = new ViewInfo();
            // The requestedSize and minimumSize keys both take the same DialogSize value.
            viewInfo.Add("info://caption", m_DialogOptionses.ErrorCaption);
            viewInfo.Add("info://requestedSize", m_DialogOptionses.DialogSize);
            viewInfo.Add("info://viewTypeName", m_DialogOptionses.ViewName);
            viewInfo.Add("info://minimumSize", m_DialogOptionses.DialogSize);
            viewInfo.Add("info://showMinimiseBox", false);
            viewInfo.Add("info://showMaximiseBox", false);
            viewInfo.Add("info://showInTaskBar", true);

            return viewInfo;
        }

        public void SetPresenter(IReusableErrorDialogPresenter dialogPresenter)
        {
            m_DialogPresenter = dialogPresenter;
            // Clears any earlier binding on the button before binding this presenter's
            // CloseDialogCommand.
            SimpleButtonClickCommandBinder.Unbind(okButton);
            SimpleButtonClickCommandBinder.Bind(m_DialogPresenter.CloseDialogCommand, okButton);
        }

        public void SetErrors(IList<string> errorsToDisplay)
        {
            // Each message becomes one row with the same small error icon, and an empty list
            // leaves the grid empty. The grid columns bind by the field names Image and Error,
            // which must match the DataSource property names.
            IList<DataSource> errorsToShow = (from error in errorsToDisplay
                                              select new DataSource { Error = error, Image = Resources.error_small }).ToList();
            grdDeclarationErrors.DataSource = errorsToShow;
        }

        public void ConfigureView(ReusableErrorDialogOptions reusableErrorDialogOptionses)
        {
            m_DialogOptionses = reusableErrorDialogOptionses;
            // The print button is only ever hidden here; a later call with HidePrinterButton false
            // does not show it again.
            if (reusableErrorDialogOptionses.HidePrinterButton)
            {
                btnPrint.Visible = false;
            }
            lblErrorLabel.Text = reusableErrorDialogOptionses.ErrorTitle;

        }

        public void HostClosed()
        {
            // Forwards the host's close notice to the presenter set by SetPresenter.
            m_DialogPresenter.HostClosed();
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
            components = new System.ComponentModel.Container();
            var resources = new ComponentResourceManager(typeof(ReusableErrorDialog));
            repositoryItemPictureEdit1 = new RepositoryItemPictureEdit();
            panel1 = new Panel();
            pictureBox1 = new PictureBox();
            lblErrorLabel = new Label();
            btnPrint = new SimpleButton();
            okButton = new SimpleButton();
            imageList1 = new ImageList(components);
            customListBoxItemBindingSource = new BindingSource(components);
            grdDeclarationErrors = new GridControl();
            gridView1 = new GridView();
            grdImage = new GridColumn();
            grdError = new GridColumn();
            repositoryItemMemoEdit1 = new RepositoryItemMemoEdit();
            ((ISupportInitialize)repositoryItemPictureEdit1).BeginInit();
            panel1.SuspendLayout();
            ((ISupportInitialize)pictureBox1).BeginInit();
            ((ISupportInitialize)customListBoxItemBindingSource).BeginInit();
            ((ISupportInitialize)grdDeclarationErrors).BeginInit();
            ((ISupportInitialize)gridView1).BeginInit();
            ((ISupportInitialize)repositoryItemMemoEdit1).BeginInit();
            SuspendLayout();
            //
            // repositoryItemPictureEdit1
            //
            repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            //
            // panel1
            //
            panel1.BackColor = Color.White;
            panel1.Controls.Add(pictureBox1);
            panel1.Controls.Add(lblErrorLabel);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(500, 42);
            panel1.TabIndex = 11;
            //
            // pictureBox1
            //
            pictureBox1.Image = Resources.declarationErrorsImage;
            pictureBox1.InitialImage = null;
            pictureBox1.Location = new Point(14, 7);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(41, 30);
            pictureBox1.TabIndex = 5;
            pictureBox1.TabStop = false;
            //
            // lblErrorLabel
            //
            lblErrorLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblErrorLabel.AutoSize = true;
            lblErrorLabel.Font = new Font("Tahoma", 15.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblErrorLabel.ForeColor = Color.CornflowerBlue;
            lblErrorLabel.Location = new Point(251, 9);
            lblErrorLabel.Name = "lblErrorLabel";
            lblErrorLabel.Size = new Size(137, 25);
            lblErrorLabel.TabIndex = 6;
            lblErrorLabel.Text = "Error Caption";
            //
            // btnPrint
            //
            btnPrint.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnPrint.Image = Resources.declarationPrintImage;
            btnPrint.ImageLocation = ImageLocation.MiddleCenter;
            btnPrint.Location = new Point(12, 177);
            btnPrint.Name = "btnPrint";
            btnPrint.Size = new Size(27, 23);
            btnPrint.TabIndex = 13;
            //
            // okButton
            //
            okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            okButton.DialogResult = DialogResult.Cancel;
            okButton.Location = new Point(407, 177);
            okButton.Name = "okButton";
            okButton.Size = new Size(75, 23);
            okButton.TabIndex = 14;
            okButton.Text = "&OK";
            //
            // imageList1
            //
            imageList1.ImageStream = (ImageListStreamer)resources.GetObject("imageList1.ImageStream");
            imageList1.TransparentColor = Color.Transparent;
            imageList1.Images.SetKeyName(0, "error_small.png");
            //
            // grdDeclarationErrors
            //
            grdDeclarationErrors.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grdDeclarationErrors.Location = new Point(14, 49);
            grdDeclarationErrors.MainView = gridView1;
            grdDeclarationErrors.Name = "grdDeclarationErrors";
            grdDeclarationErrors.RepositoryItems.AddRange(new RepositoryItem[] { repositoryItemMemoEdit1 });
            grdDeclarationErrors.Size = new Size(468, 122);
            grdDeclarationErrors.TabIndex = 15;
            grdDeclarationErrors.ViewCollection.AddRange(new BaseView[] { gridView1 });
            //
            // gridView1
            //
            gridView1.Columns.AddRange(new GridColumn[] { grdImage, grdError });
            gridView1.GridControl = grdDeclarationErrors;
            gridView1.Name = "gridView1";
            gridView1.OptionsBehavior.AllowAddRows = DefaultBoolean.False;
            gridView1.OptionsBehavior.AllowDeleteRows = DefaultBoolean.False;
            gridView1.OptionsBehavior.AllowFixedGroups = DefaultBoolean.False;
            gridView1.OptionsBehavior.ReadOnly = true;
            gridView1.OptionsCustomization.AllowColumnMoving = false;
            gridView1.OptionsCustomization.AllowColumnResizing = false;
            gridView1.OptionsCustomization.AllowFilter = false;
            gridView1.OptionsCustomization.AllowGroup = false;
            gridView1.OptionsCustomization.AllowQuickHideColumns = false;
            gridView1.OptionsCustomization.AllowSort = false;
            gridView1.OptionsFilter.AllowFilterEditor = false;
            gridView1.OptionsMenu.EnableColumnMenu = false;
            gridView1.OptionsView.RowAutoHeight = true;
            gridView1.OptionsView.ShowColumnHeaders = false;
            gridView1.OptionsView.ShowGroupPanel = false;
            gridView1.OptionsView.ShowHorzLines = false;
            gridView1.OptionsView.ShowIndicator = false;
            gridView1.OptionsView.ShowVertLines = false;
            //
            // grdImage
            //
            grdImage.Caption = "image";
            grdImage.ColumnEdit = repositoryItemPictureEdit1;
            grdImage.FieldName = "Image";
            grdImage.ImageIndex = 0;
            grdImage.MaxWidth = 20;
            grdImage.Name = "grdImage";
            grdImage.OptionsColumn.AllowEdit = false;
            grdImage.OptionsColumn.AllowFocus = false;
            grdImage.OptionsColumn.AllowGroup = DefaultBoolean.True;
            grdImage.OptionsColumn.AllowMove = false;
            grdImage.OptionsColumn.ReadOnly = true;
            grdImage.OptionsColumn.TabStop = false;
            grdImage.Visible = true;
            grdImage.VisibleIndex = 0;
            grdImage.Width = 20;
            //
            // grdError
            //
            grdError.Caption = "error";
            grdError.ColumnEdit = repositoryItemMemoEdit1;
            grdError.FieldName = "Error";
            grdError.Name = "grdError";
            grdError.OptionsColumn.AllowEdit = false;
            grdError.OptionsColumn.AllowFocus = false;
            grdError.OptionsColumn.AllowGroup = DefaultBoolean.True;
            grdError.OptionsColumn.AllowShowHide = false;
            grdError.OptionsColumn.ReadOnly = true;
            grdError.OptionsColumn.TabStop = false;
            grdError.Visible = true;
            grdError.VisibleIndex = 1;
            grdError.Width = 446;
            //
            // repositoryItemMemoEdit1
            //
            repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            //
            // ReusableErrorDialog
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(grdDeclarationErrors);
            Controls.Add(okButton);
            Controls.Add(btnPrint);
            Controls.Add(panel1);
            Name = "EntityErrorsDialog";
            Size = new Size(500, 209);
            ((ISupportInitialize)repositoryItemPictureEdit1).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((ISupportInitialize)pictureBox1).EndInit();
            ((ISupportInitialize)customListBoxItemBindingSource).EndInit();
            ((ISupportInitialize)grdDeclarationErrors).EndInit();
            ((ISupportInitialize)gridView1).EndInit();
            ((ISupportInitialize)repositoryItemMemoEdit1).EndInit();
            ResumeLayout(false);
        }
    }

    /// <summary>
    /// Row type for the error grid. Its property names are the grid columns' FieldName values, so
    /// renaming one breaks that column's binding.
    /// </summary>
    class DataSource
    {
        public Image Image { get; set; }
        public string Error { get; set; }
        
    }
}
