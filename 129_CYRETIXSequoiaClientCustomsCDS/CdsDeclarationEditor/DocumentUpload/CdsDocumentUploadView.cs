/*
 * Provides a Windows Forms view where the user collects files and starts an upload. SetPresenter
 * attaches a presenter and binds its upload and close commands to the two buttons. SetGrid hosts a
 * control supplied by the caller and turns on drag and drop for the file grid inside it. Each
 * dropped file path is handed to the presenter's import command, while PromptUserForFileName
 * returns a path chosen in a file dialog. GetViewInfo gives the hosting window its caption, size
 * and window options.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Infrastructure;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Controls.WinForms;
using Microsoft.Practices.Unity;
using IViewInfoProvider = CYRETIX.Sequoia.Client.Interface.Views.IViewInfoProvider;
using ViewInfo = CYRETIX.Sequoia.Client.Interface.Views.ViewInfo;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DocumentUpload
{
    public class CdsDocumentUploadView :
        BaseAsynchronousDataView,
        ICdsDocumentUploadView,
        IViewInfoProvider,
        INotifyWindowClosed
    {
        /// <summary>
        /// Null until SetCaption runs, so GetViewInfo should come after SetCaption for the window
        /// to get a caption.
        /// </summary>
        private string m_Caption;
        /// <summary>
        /// Set only by SetPresenter, which must run before any file drop or HostClosed, since both
        /// call through this field.
        /// </summary>
        private ICdsDocumentUploadPresenter m_Presenter;

        public CdsDocumentUploadView(IUnityContainer unityContainer)
            : base(unityContainer)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Requested and minimum sizes are both 660 by 400, and maximise and minimise are disabled.
        /// </summary>
        public IViewInfo GetViewInfo()
        {
            var viewInfo = new ViewInfo();
            viewInfo.Add("info://viewTypeName", "view://cds/declarationDocumentUploadView");
            viewInfo.Add("info://caption", m_Caption);
            viewInfo.Add("info://requestedSize", new Size(660, 400));
            viewInfo.Add("info://minimumSize", new Size(660, 400));
            viewInfo.Add("info://showMaximiseBox", false);
            viewInfo.Add("info://showMinimiseBox", false);
            viewInfo.Add("info://showInTaskBar", true);
            return viewInfo;
        }

        public void SetCaption(string movementReferenceNumber)
        {
            // For example, "ABC123" gives the caption "File Upload for ABC123".
            m_Caption = string.Format("File Upload for {0}", movementReferenceNumber);
        }

        /// <summary>
        /// The caller's object must be a Control, or the cast throws; it is docked to fill the
        /// panel after any earlier content is cleared.
        /// </summary>
        public void SetGrid(object controlToHost)
        {
            pnlGrid.SuspendLayout();
            pnlGrid.Controls.Clear();

            var control = (Control)controlToHost;
            // Only direct children are searched; if no grid of this type is found, the control is
            // still hosted but files cannot be dropped onto it.
            var grid = control.Controls.OfType<GridViewControl<FileUploadViewObject>>().FirstOrDefault();
            if (grid != null)
            {
                grid.AllowDrop = true;
                grid.DragOver += OnFileDragOver;
                grid.DragDrop += OnFileDragDrop;
                grid.DragEnter += OnFileDragEnter;
            }

            pnlGrid.Controls.Add(control);
            control.Dock = DockStyle.Fill;
            pnlGrid.ResumeLayout();
        }

        private void OnFileDragEnter(object sender, DragEventArgs e)
        {
            // Copy is offered whatever is being dragged; non-file data is filtered out on drop
            // instead.
            e.Effect = DragDropEffects.Copy;
        }

        private void OnFileDragDrop(object sender, DragEventArgs e)
        {
            // GetData returns null when the drop holds no file list, so drops of text or other
            // data do nothing.
            var files = (string[])e.Data.GetData(DataFormats.FileDrop);
            if (files == null)
                return;
            foreach (var file in files)
            {
                // Each path gets its own command execution, so dropping three files runs the
                // import three times.
                m_Presenter.ImportDocumentCommand.Execute(file);
            }
        }

        private void OnFileDragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
        }

        public void SetPresenter(ICdsDocumentUploadPresenter presenter)
        {
            m_Presenter = presenter;
            // Binding ties each button's click to the presenter's command.
            m_Presenter.UploadCommand.Bind(btnUpload);
            m_Presenter.CloseViewCommand.Bind(btnCancel);
        }

        public void HostClosed()
        {
            m_Presenter.HostClosed();
        }

        public string PromptUserForFileName()
        {
            // Cancelling the dialog makes this method return an empty string rather than null.
            var fileDialog = new OpenFileDialog();
            fileDialog.Filter = "Files|*.txt;*.pdf;*.png;*.jpeg";

            if (fileDialog.ShowDialog() == DialogResult.OK)
                return fileDialog.FileName;

            return string.Empty;
        }

        #region Component Designer generated code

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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            dtbDeclarationError = new DialogTitleBar();
            btnCancel = new DevExpress.XtraEditors.SimpleButton();
            pnlGrid = new DevExpress.XtraEditors.PanelControl();
            btnUpload = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(pnlGrid)).BeginInit();
            SuspendLayout();
            // 
            // dtbDeclarationError
            // 
            dtbDeclarationError.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
            dtbDeclarationError.BackColor = Color.FromArgb(((Int32)(((Byte)(102)))), ((Int32)(((Byte)(147)))), ((Int32)(((Byte)(207)))));
            dtbDeclarationError.Description = "Select files to upload to QUASALIX";
            dtbDeclarationError.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
            dtbDeclarationError.Location = new Point(0, 0);
            dtbDeclarationError.Margin = new Padding(4);
            dtbDeclarationError.Name = "dtbDeclarationError";
            dtbDeclarationError.Size = new Size(825, 52);
            dtbDeclarationError.TabIndex = 1;
            dtbDeclarationError.Title = "Upload Files to QUASALIX";
            //
            // btnCancel
            //
            btnCancel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            btnCancel.Location = new Point(740, 364);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 6;
            btnCancel.Text = "Cancel";
            // 
            // pnlGrid
            // 
            pnlGrid.Anchor = ((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
            pnlGrid.Location = new Point(8, 60);
            pnlGrid.Margin = new Padding(0);
            pnlGrid.Name = "pnlGrid";
            pnlGrid.Size = new Size(809, 296);
            pnlGrid.TabIndex = 3;
            // 
            // btnUpload
            // 
            btnUpload.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            btnUpload.Location = new Point(659, 364);
            btnUpload.Name = "btnUpload";
            btnUpload.Size = new Size(75, 23);
            btnUpload.TabIndex = 7;
            btnUpload.Text = "Upload";
            // 
            // CdsDocumentUploadView
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(pnlGrid);
            Controls.Add(btnUpload);
            Controls.Add(btnCancel);
            Controls.Add(dtbDeclarationError);
            Name = "CdsDocumentUploadView";
            Size = new Size(825, 395);
            ((System.ComponentModel.ISupportInitialize)(pnlGrid)).EndInit();
            ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Title bar drawn across the top of the view, showing the upload title and description.
        /// </summary>
        private DialogTitleBar dtbDeclarationError;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.PanelControl pnlGrid;
        private DevExpress.XtraEditors.SimpleButton btnUpload;

        #endregion
    }
}
