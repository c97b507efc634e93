using CYRETIX.Sequoia.Client.Interface.Views;

namespace CYRETIX.Sequoia.Client.Ics.DeclarationEditor.InformationRequest
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.Contracts;
    using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects.InformationRequest;
    using CYRETIX.Sequoia.Client.Ics.Properties;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
    using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
    using DevExpress.XtraBars;
    using DevExpress.XtraTab;
    using Microsoft.Practices.Unity;
    using Controls.WinForms;

    public class IcsInformationRequestHostView : BaseAsynchronousDataView, IIcsInformationRequestHostView
    {
        #region Fields

        IIcsInformationRequestHostPresenter m_Presenter;
        IcsAdditionalInformationQueryViewObject m_ResponseViewObject;

        #endregion

        #region Constructor

        public IcsInformationRequestHostView(IUnityContainer unityContainer) : base(unityContainer)
        {
            InitializeComponent();
        }

        #endregion

        #region public methods

        public IViewInfo GetViewInfo()
        {
            return new ViewInfo
            {
                    { "info://requestedSize", new Size(931, 500) },
                    { "info://minimumSize", new Size(931, 500) },
                    { "info://caption", "ICS2 ENS Request for More Information" },
                    { "info://showMaximiseBox", true },
                    { "info://showMinimiseBox", true },
                    { "info://showInTaskBar", true },
                    { "info://viewTypeName", "view://ics/informationRequestHostView" }
            };
        }

        public void SetPresenter(IIcsInformationRequestHostPresenter hostPresenter)
        {
            m_Presenter = hostPresenter;
            BaseHostPresenter = hostPresenter;
            BarItemClickedCommandBinder.Unbind(barProcessResponses);
            BarItemClickedCommandBinder.Bind(m_Presenter.ProcessResponsesCommand, barProcessResponses);
        }

        public void SetBindingSource(IcsAdditionalInformationQueryViewObject responseViewObject)
        {
            m_ResponseViewObject = responseViewObject;
        }

        public void HostClosed()
        {
            BarItemClickedCommandBinder.Unbind(barProcessResponses);
            m_Presenter.HostClosed();
        }

        public void HostClosing(ref Boolean cancel)
        {
            m_Presenter.HostClosing(ref cancel);
        }

        public void SetAmendmentTab(Object controlToDisplay)
        {
            var controlToAdd = (Control)controlToDisplay;
            tpgAmendmentRequest.Controls.Clear();
            tpgAmendmentRequest.Controls.Add(controlToAdd);
            controlToAdd.Dock = DockStyle.Fill;
        }

        public void SetClarificationTab(Object controlToDisplay)
        {
            var controlToAdd = (Control)controlToDisplay;
            tpgClarificationRequest.Controls.Clear();
            tpgClarificationRequest.Controls.Add(controlToAdd);
            controlToAdd.Dock = DockStyle.Fill;
        }

        public void SetDocumentTab(Object controlToDisplay)
        {
            var controlToAdd = (Control)controlToDisplay;
            tpgDocumentRequest.Controls.Clear();
            tpgDocumentRequest.Controls.Add(controlToAdd);
            controlToAdd.Dock = DockStyle.Fill;
        }

        public void SetResponsibleMemberStateOnCaption(String responsibleMemberStateCode)
        {
            if (!String.IsNullOrWhiteSpace(responsibleMemberStateCode))
            {
                dtbInformationRequest.Description = String.Format("Member state ({0}) has requested the following information about your ENS declaration.", responsibleMemberStateCode);
            }
        }

        public void SetAmendmentTabPageLabel()
        {
            tpgAmendmentRequest.Text = m_ResponseViewObject.Amendments?.Count > 0
                                               ? $"Amendments [{m_ResponseViewObject.Amendments.Count}]"
                                               : "Amendments [0]";
        }

        public void SetDocumentsTabPageLabel()
        {
            tpgDocumentRequest.Text = m_ResponseViewObject.Documents?.Count > 0
                                              ? $"Documents [{m_ResponseViewObject.Documents.Count}]"
                                              : "Documents [0]";
        }

        public void SetClarificationTabPageLabel()
        {
            tpgClarificationRequest.Text = m_ResponseViewObject.Clarifications?.Count > 0
                                                   ? $"Clarifications [{m_ResponseViewObject.Clarifications.Count}]"
                                                   : "Clarifications [0]";
        }

        public void SetActiveIcsViewInformationTabPage()
        {
            if (m_ResponseViewObject.Amendments?.Count > 0)
            {
                tabInformationRequest.SelectedTabPage = tpgAmendmentRequest;
            }
            else if (m_ResponseViewObject.Documents?.Count > 0)
            {
                tabInformationRequest.SelectedTabPage = tpgDocumentRequest;
            }
            else if (m_ResponseViewObject.Clarifications?.Count > 0)
            {
                tabInformationRequest.SelectedTabPage = tpgClarificationRequest;
            }
        }

        public void SetViewReadOnly()
        {
            barProcessResponses.Enabled = false;
        }

        #endregion

        #region IIcsInformationRequestHostView Members

        Boolean IIcsInformationRequestHostView.Validate()
        {
            return base.Validate();
        }

        #endregion

        #region Overrides of Control

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        void InitializeComponent()
        {
            components = new Container();
            panel1 = new Panel();
            tabInformationRequest = new XtraTabControl();
            tpgAmendmentRequest = new XtraTabPage();
            panel2 = new Panel();
            tpgDocumentRequest = new XtraTabPage();
            tpgClarificationRequest = new XtraTabPage();
            tbnNew = new BarButtonItem();
            tbnSave = new BarButtonItem();
            tbnDelete = new BarButtonItem();
            standaloneBarDockControl1 = new StandaloneBarDockControl();
            barDockControlRight = new BarDockControl();
            dtbInformationRequest = new DialogTitleBar();
            barManager = new BarManager(components);
            bar1 = new Bar();
            barProcessResponses = new BarButtonItem();
            standaloneBarDockControl2 = new StandaloneBarDockControl();
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControl1 = new BarDockControl();
            panel1.SuspendLayout();
            ((ISupportInitialize)(tabInformationRequest)).BeginInit();
            tabInformationRequest.SuspendLayout();
            tpgAmendmentRequest.SuspendLayout();
            ((ISupportInitialize)(barManager)).BeginInit();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panel1.Controls.Add(tabInformationRequest);
            panel1.Location = new Point(8, 80);
            panel1.Name = "panel1";
            panel1.Size = new Size(918, 374);
            panel1.TabIndex = 14;
            // 
            // tabInformationRequest
            // 
            tabInformationRequest.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tabInformationRequest.Location = new Point(0, 3);
            tabInformationRequest.Name = "tabInformationRequest";
            tabInformationRequest.SelectedTabPage = tpgAmendmentRequest;
            tabInformationRequest.Size = new Size(917, 374);
            tabInformationRequest.TabIndex = 6;
            tabInformationRequest.TabPages.AddRange(new XtraTabPage[] {
            tpgAmendmentRequest,
            tpgDocumentRequest,
            tpgClarificationRequest});
            tabInformationRequest.TabStop = false;
            // 
            // tpgAmendmentRequest
            // 
            tpgAmendmentRequest.Controls.Add(panel2);
            tpgAmendmentRequest.Name = "tpgAmendmentRequest";
            tpgAmendmentRequest.Size = new Size(911, 348);
            tpgAmendmentRequest.Text = "Amendments";
            // 
            // panel2
            // 
            panel2.Dock = DockStyle.Fill;
            panel2.Location = new Point(0, 0);
            panel2.Name = "panel2";
            panel2.Size = new Size(911, 348);
            panel2.TabIndex = 0;
            // 
            // tpgDocumentRequest
            // 
            tpgDocumentRequest.Name = "tpgDocumentRequest";
            tpgDocumentRequest.Size = new Size(914, 348);
            tpgDocumentRequest.Text = "Documents";
            // 
            // tpgClarificationRequest
            // 
            tpgClarificationRequest.Name = "tpgClarificationRequest";
            tpgClarificationRequest.Size = new Size(914, 348);
            tpgClarificationRequest.Text = "Clarifications";
            // 
            // tbnNew
            // 
            tbnNew.Caption = "New";
            tbnNew.Id = 0;
            tbnNew.Name = "tbnNew";
            tbnNew.PaintStyle = BarItemPaintStyle.CaptionInMenu;
            // 
            // tbnSave
            // 
            tbnSave.Caption = "Save";
            tbnSave.Id = 1;
            tbnSave.Name = "tbnSave";
            tbnSave.PaintStyle = BarItemPaintStyle.CaptionInMenu;
            // 
            // tbnDelete
            // 
            tbnDelete.Caption = "Delete";
            tbnDelete.Id = 2;
            tbnDelete.Name = "tbnDelete";
            tbnDelete.PaintStyle = BarItemPaintStyle.CaptionInMenu;
            // 
            // standaloneBarDockControl1
            // 
            standaloneBarDockControl1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            standaloneBarDockControl1.CausesValidation = false;
            standaloneBarDockControl1.Location = new Point(192, 218);
            standaloneBarDockControl1.Name = "standaloneBarDockControl1";
            standaloneBarDockControl1.Size = new Size(547, 26);
            standaloneBarDockControl1.Text = "standaloneBarDockControl1";
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = DockStyle.Right;
            barDockControlRight.Location = new Point(931, 0);
            barDockControlRight.Size = new Size(0, 463);
            // 
            // dtbInformationRequest
            // 
            dtbInformationRequest.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            dtbInformationRequest.BackColor = Color.FromArgb(102, 147, 207);
            dtbInformationRequest.Description = "Member state (XX) has requested the following information about your ENS declaration.";
            dtbInformationRequest.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((Byte)(0)));
            dtbInformationRequest.Location = new Point(0, 0);
            dtbInformationRequest.Margin = new Padding(4);
            dtbInformationRequest.Name = "dtbInformationRequest";
            dtbInformationRequest.Size = new Size(931, 50);
            dtbInformationRequest.TabIndex = 15;
            dtbInformationRequest.Title = "Request for documents and/or amendments to the declaration";
            // 
            // barManager
            // 
            barManager.Bars.AddRange(new Bar[] {
            bar1});
            barManager.DockControls.Add(barDockControlTop);
            barManager.DockControls.Add(barDockControlBottom);
            barManager.DockControls.Add(barDockControlLeft);
            barManager.DockControls.Add(barDockControl1);
            barManager.DockControls.Add(standaloneBarDockControl2);
            barManager.DockControls.Add(standaloneBarDockControl1);
            barManager.Form = this;
            barManager.Items.AddRange(new BarItem[] {
            barProcessResponses});
            barManager.MaxItemId = 3;
            // 
            // bar1
            // 
            bar1.BarName = "Toolbar";
            bar1.DockCol = 0;
            bar1.DockRow = 0;
            bar1.DockStyle = BarDockStyle.Standalone;
            bar1.FloatLocation = new Point(220, 198);
            bar1.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
            new LinkPersistInfo(barProcessResponses, true)});
            bar1.OptionsBar.AllowQuickCustomization = false;
            bar1.OptionsBar.DrawDragBorder = false;
            bar1.OptionsBar.RotateWhenVertical = false;
            bar1.OptionsBar.UseWholeRow = true;
            bar1.StandaloneBarDockControl = standaloneBarDockControl2;
            bar1.Text = "Toolbar";
            // 
            // barProcessResponses
            // 
            barProcessResponses.Caption = "Process Responses";
            barProcessResponses.Glyph = Resources.Send1;
            barProcessResponses.Id = 0;
            barProcessResponses.Name = "barProcessResponses";
            barProcessResponses.PaintStyle = BarItemPaintStyle.CaptionInMenu;
            // 
            // standaloneBarDockControl2
            // 
            standaloneBarDockControl2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            standaloneBarDockControl2.CausesValidation = false;
            standaloneBarDockControl2.Location = new Point(0, 48);
            standaloneBarDockControl2.Name = "standaloneBarDockControl2";
            standaloneBarDockControl2.Size = new Size(931, 26);
            standaloneBarDockControl2.Text = "standaloneBarDockControl2";
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = DockStyle.Top;
            barDockControlTop.Location = new Point(0, 0);
            barDockControlTop.Size = new Size(931, 0);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = DockStyle.Bottom;
            barDockControlBottom.Location = new Point(0, 463);
            barDockControlBottom.Size = new Size(931, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = DockStyle.Left;
            barDockControlLeft.Location = new Point(0, 0);
            barDockControlLeft.Size = new Size(0, 463);
            // 
            // barDockControl1
            // 
            barDockControl1.CausesValidation = false;
            barDockControl1.Dock = DockStyle.Right;
            barDockControl1.Location = new Point(931, 0);
            barDockControl1.Size = new Size(0, 463);
            // 
            // IcsInformationRequestHostView
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(standaloneBarDockControl2);
            Controls.Add(dtbInformationRequest);
            Controls.Add(panel1);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControl1);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "IcsInformationRequestHostView";
            Size = new Size(931, 463);
            panel1.ResumeLayout(false);
            ((ISupportInitialize)(tabInformationRequest)).EndInit();
            tabInformationRequest.ResumeLayout(false);
            tpgAmendmentRequest.ResumeLayout(false);
            ((ISupportInitialize)(barManager)).EndInit();
            ResumeLayout(false);
        }

        #endregion

        #endregion

        #region Controls

        IContainer components;
        Panel panel1;
        XtraTabControl tabInformationRequest;
        XtraTabPage tpgAmendmentRequest;
        Panel panel2;
        XtraTabPage tpgDocumentRequest;
        XtraTabPage tpgClarificationRequest;
        BarButtonItem tbnNew;
        BarButtonItem tbnSave;
        BarButtonItem tbnDelete;
        StandaloneBarDockControl standaloneBarDockControl1;
        BarDockControl barDockControlRight;
        DialogTitleBar dtbInformationRequest;
        BarManager barManager;
        Bar bar1;
        BarButtonItem barProcessResponses;
        StandaloneBarDockControl standaloneBarDockControl2;
        BarDockControl barDockControlTop;
        BarDockControl barDockControlBottom;
        BarDockControl barDockControlLeft;
        BarDockControl barDockControl1;

        #endregion
    }
}
