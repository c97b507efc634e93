/*
 * Shows a host-supplied details control in its upper panel and, in a read-only memo below, the
 * additional information of whichever document row is current in the documents binding source.
 * SetPresenter must run before SetBindingSource, because binding the refresh button reads the
 * presenter's RefreshCommand. SetBindingSource subscribes to position changes and binds the
 * button; HostClosed releases that binding. A file-open prompt is also offered.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects.InformationRequest;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Client.Ics.Properties;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.InformationRequest
{
    public class IcsDocumentRequestView : UserControl
        , IIcsDocumentRequestView
    {
        private IcsAdditionalInformationQueryViewObject m_ResponseViewObject;
        private IIcsDocumentRequestPresenter m_Presenter; 
        private BindingSource m_DocumentsBindingSource;

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel pnlRequestDetails;
        private MemoEdit memInformation;
        private GroupBox groupBox1;
        private StandaloneBarDockControl standaloneBarDockControl2;
        private BarManager barManager;
        private Bar barMain;
        private BarButtonItem btnRefreshDocuments;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;

        public IcsDocumentRequestView()
        {
            InitializeComponent();
        }

        public void SetPresenter(IIcsDocumentRequestPresenter presenter)
        {
            m_Presenter = presenter;
        }

        public void SetRequestDetailsListView(object controlToSet)
        {
            // The cast throws if the object is not a Control; clearing first keeps a single
            // details control in the panel.
            var control = (Control)controlToSet;
            pnlRequestDetails.Controls.Clear();
            pnlRequestDetails.Controls.Add(control);
            control.Dock = DockStyle.Fill;
        }

        public void SetBindingSource(IcsAdditionalInformationQueryViewObject responseViewObject)
        {
            m_ResponseViewObject = responseViewObject;
            m_DocumentsBindingSource = m_ResponseViewObject.DocumentsBindingSource;
            m_DocumentsBindingSource.PositionChanged += OnCurrentRowChanged;

            // Unbinding before binding leaves the refresh button tied only to the current
            // presenter's command when this is called more than once.
            UnbindCommandButtons();
            BindCommandButtons();
        }

        private void OnCurrentRowChanged(object sender, EventArgs e)
        {
            // An empty list gives a null Current, and rows of another type fail the cast; either
            // way the memo keeps its previous text.
            var currentDocument = m_DocumentsBindingSource.Current as IcsDocumentQueryAdditionalInformationViewObject;
            if (currentDocument != null)
            {
                SetAdditionalInformation(currentDocument.AdditionalInformation);
            }
        }

        public void SetAdditionalInformation(string additionalInformation)
        {
            memInformation.Text = additionalInformation;
        }

        private void BindCommandButtons()
        {
            BarItemClickedCommandBinder.Bind(m_Presenter.RefreshCommand, btnRefreshDocuments);
        }

        private void UnbindCommandButtons()
        {
            BarItemClickedCommandBinder.Unbind(btnRefreshDocuments);
        }

        public void HostClosed()
        {
            UnbindCommandButtons();
        }

        public string PromptUserForFileName()
        {
            var dialog = new OpenFileDialog();
            dialog.Filter = "Files|*.pdf;*.jpeg";
            // Cancelling returns an empty string rather than null, so callers test for empty. The
            // filter matches only .pdf and .jpeg extensions.
            return dialog.ShowDialog() == DialogResult.OK ? dialog.FileName : string.Empty;
        }

        public void SetViewReadOnly()
        {
            // Only the refresh button needs disabling; the memo is already read-only.
            btnRefreshDocuments.Enabled = false;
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
        /// The table rows split the height 70% details, an 8-pixel gap and 30% information memo.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            tableLayoutPanel1 = new TableLayoutPanel();
            groupBox1 = new GroupBox();
            memInformation = new MemoEdit();
            pnlRequestDetails = new Panel();
            standaloneBarDockControl2 = new StandaloneBarDockControl();
            barManager = new BarManager(components);
            barMain = new Bar();
            btnRefreshDocuments = new BarButtonItem();
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            tableLayoutPanel1.SuspendLayout();
            groupBox1.SuspendLayout();
            ((ISupportInitialize)(memInformation.Properties)).BeginInit();
            ((ISupportInitialize)(barManager)).BeginInit();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(groupBox1, 0, 2);
            tableLayoutPanel1.Controls.Add(pnlRequestDetails, 0, 0);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 31);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 70F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 8F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 30F));
            tableLayoutPanel1.Size = new Size(803, 372);
            tableLayoutPanel1.TabIndex = 3;
            // 
            // groupBox1
            // 
            groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            groupBox1.Controls.Add(memInformation);
            groupBox1.Location = new Point(3, 265);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(797, 104);
            groupBox1.TabIndex = 4;
            groupBox1.TabStop = false;
            groupBox1.Text = "Additional Information";
            // 
            // memInformation
            // 
            memInformation.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            memInformation.EditValue = "";
            memInformation.Location = new Point(6, 19);
            memInformation.Name = "memInformation";
            memInformation.Properties.AllowFocused = false;
            memInformation.Properties.AppearanceReadOnly.BackColor = Color.White;
            memInformation.Properties.AppearanceReadOnly.Font = new Font("Tahoma", 10F);
            memInformation.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            memInformation.Properties.AppearanceReadOnly.Options.UseFont = true;
            memInformation.Properties.ReadOnly = true;
            memInformation.Size = new Size(783, 79);
            memInformation.TabIndex = 3;
            memInformation.TabStop = false;
            // 
            // pnlRequestDetails
            // 
            pnlRequestDetails.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            pnlRequestDetails.Location = new Point(0, 0);
            pnlRequestDetails.Margin = new Padding(0);
            pnlRequestDetails.Name = "pnlRequestDetails";
            pnlRequestDetails.Size = new Size(803, 254);
            pnlRequestDetails.TabIndex = 0;
            // 
            // standaloneBarDockControl2
            // 
            standaloneBarDockControl2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            standaloneBarDockControl2.CausesValidation = false;
            standaloneBarDockControl2.Location = new Point(-186, -167);
            standaloneBarDockControl2.Name = "standaloneBarDockControl2";
            standaloneBarDockControl2.Size = new Size(1175, 26);
            standaloneBarDockControl2.Text = "standaloneBarDockControl2";
            // 
            // barManager
            // 
            barManager.Bars.AddRange(new Bar[] { barMain });
            barManager.DockControls.Add(barDockControlTop);
            barManager.DockControls.Add(barDockControlBottom);
            barManager.DockControls.Add(barDockControlLeft);
            barManager.DockControls.Add(barDockControlRight);
            barManager.DockControls.Add(standaloneBarDockControl2);
            barManager.Form = this;
            barManager.Items.AddRange(new BarItem[] { btnRefreshDocuments });
            barManager.MaxItemId = 5;
            // 
            // barMain
            // 
            barMain.BarName = "Custom 2";
            barMain.DockCol = 0;
            barMain.DockRow = 0;
            barMain.DockStyle = BarDockStyle.Top;
            barMain.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(btnRefreshDocuments) });
            barMain.OptionsBar.AllowQuickCustomization = false;
            barMain.OptionsBar.DisableCustomization = true;
            barMain.OptionsBar.DrawDragBorder = false;
            barMain.OptionsBar.UseWholeRow = true;
            barMain.Text = "Custom 2";
            // 
            // btnRefreshDocuments
            // 
            btnRefreshDocuments.Caption = "Refresh Documents";
            btnRefreshDocuments.Glyph = Resources.Refresh;
            btnRefreshDocuments.Id = 0;
            btnRefreshDocuments.Name = "btnRefreshDocuments";
            btnRefreshDocuments.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = DockStyle.Top;
            barDockControlTop.Location = new Point(0, 0);
            barDockControlTop.Size = new Size(803, 31);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = DockStyle.Bottom;
            barDockControlBottom.Location = new Point(0, 403);
            barDockControlBottom.Size = new Size(803, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = DockStyle.Left;
            barDockControlLeft.Location = new Point(0, 31);
            barDockControlLeft.Size = new Size(0, 372);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = DockStyle.Right;
            barDockControlRight.Location = new Point(803, 31);
            barDockControlRight.Size = new Size(0, 372);
            // 
            // IcsDocumentRequestView
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(standaloneBarDockControl2);
            Controls.Add(tableLayoutPanel1);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            DoubleBuffered = true;
            Name = "IcsDocumentRequestView";
            Size = new Size(803, 403);
            tableLayoutPanel1.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            ((ISupportInitialize)(memInformation.Properties)).EndInit();
            ((ISupportInitialize)(barManager)).EndInit();
            ResumeLayout(false);
        }
    }
}
