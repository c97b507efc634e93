/*
 * Hosts a consolidation editor inside a DevExpress toolbar frame: the bar manager's toolbar sits
 * above a panel that receives a separate detail control. Assigning the presenter sets the PDF icon
 * and binds each toolbar button to one of the presenter's commands. After that, the presenter
 * drives the frame through the visibility, caption and enable methods, and detail-level changes
 * are forwarded to the detail control. GetViewInfo reports the window size, caption and chrome
 * flags to whatever hosts the view. The host reports closing and closed back through this view to
 * the presenter.
 */
#region using statements

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CYRETIX.Common;

using CYRETIX.Sequoia.Client.Core.Enums;
using CYRETIX.Sequoia.Client.Core.Properties;

using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;

using DevExpress.XtraBars;

using Microsoft.Practices.Unity;

#endregion

namespace CYRETIX.Sequoia.Client.Core.ConsolidationEditor {
    public class ConsolidationEditorHostView : BaseAsynchronousDataView, IConsolidationEditorHostView {
        private IConsolidationEditorHostPresenter m_Presenter;
        /// <summary>
        /// Holds the detail control only when it implements IConsolidationEditorView, and stays
        /// null until AddShipmentDetailControl receives one. SetHouseEnabled, SetMucrReadOnly and
        /// SetControlsFinalised dereference it, so they need that control added first.
        /// </summary>
        private IConsolidationEditorView m_DetailView;
        /// <summary>
        /// Read by GetViewInfo when it is called, so SetFormCaption must run before the host asks
        /// for view info or the caption entry is null.
        /// </summary>
        private string m_FormTitle;

        private IContainer components;
        private Bar barButtonToolbar;
        private Bar bar1;
        private BarManager bmBarManager;
        private Bar bar3;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem btnNewConsolidation;
        private BarButtonItem btnSaveConsolidation;
        private BarButtonItem btnDeleteConsolidation;
        private BarButtonItem btnFinaliseConsolidation;
        private BarButtonItem btnPrintAds;
        private Panel pnlDetail;
        private BarButtonItem btnAlerts;
        private BarButtonItem tbnDeliveryNotes;
        private BarButtonItem btnAirWaybill;
        private BarSubItem bsiCoLoad;
        private BarButtonItem btnMasterHouse;
        private BarButtonItem btnHouse;
        private BarButtonItem btnBarcodeLabels;
        private BarSubItem bsiDocumentation;
        private BarButtonItem btnConsignmentSecurityDeclaration;
        private BarButtonItem btnConsolidationManifest;
        private BarButtonItem btnCreatePdf;
        private BarButtonItem btnOceanExportDocumentation;
        private BarButtonItem btnJobCosting;
        private BarButtonItem btnFinaliseError;

        /// <summary>
        /// Binding happens inside the setter. The presenter's commands must therefore already exist
        /// when it is assigned, because optional commands that are still null are skipped.
        /// </summary>
        public IConsolidationEditorHostPresenter Presenter {
            get { return m_Presenter; }
            set {
                m_Presenter = value;
                OnPresenterSet();
            }
        }

        public ConsolidationEditorHostView(IUnityContainer unityContainer) : base(unityContainer) {
            //  This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Gets data describing how the view is hosted
        /// </summary>
        public IViewInfo GetViewInfo() {
            // The host reads these entries by their string keys, so the keys must match what the
            // host expects.
            IViewInfo viewInfo = new ViewInfo();


            const string infoSize = "info://requestedSize";
            const string infoMinSize = "info://minimumSize";

            // Requested and minimum sizes are both 850 by 660, so the window opens at the smallest
            // size the host allows.
            viewInfo.Add(infoSize, new Size(850, 660));
            viewInfo.Add(infoMinSize, new Size(850, 660));


            viewInfo.Add("info://caption", m_FormTitle);


            viewInfo.Add("info://showMaximiseBox", true);
            viewInfo.Add("info://showMinimiseBox", true);
            viewInfo.Add("info://showInTaskBar", true);

            viewInfo.Add("info://viewTypeName", "view://shipmentEditorView/");

            return viewInfo;
        }

        /// <summary>
        /// Passes the flag by reference so the presenter can set cancel to true and keep the host
        /// open.
        /// </summary>
        public void HostClosing(ref bool cancel) {
            Presenter.HostClosing(ref cancel);
        }

        public void HostClosed() {
            Presenter.HostClosed();
        }

        public void SetFormCaption(string formCaption) {
            m_FormTitle = formCaption;
        }

        /// <summary>
        /// Explicit interface implementation, so the presenter can trigger the inherited validation
        /// through the interface without a second public Validate member on the class.
        /// </summary>
        bool IConsolidationEditorHostView.Validate() {
            return base.Validate();
        }

        /// <summary>
        /// A null control is ignored. A control that does not implement IConsolidationEditorView is
        /// still added to the panel, but it leaves m_DetailView unchanged.
        /// </summary>
        public void AddShipmentDetailControl(Control consolidationDetailControl) {
            if (consolidationDetailControl == null) {
                return;
            }

            if (consolidationDetailControl is IConsolidationEditorView) {
                m_DetailView = consolidationDetailControl as IConsolidationEditorView;
            }

            // Layout is suspended so the control is docked to fill before any layout pass runs.
            SuspendLayout();

            pnlDetail.Controls.Add(consolidationDetailControl);
            // Docks the panel's first child, which on the first call is the control just added.
            pnlDetail.Controls[0].Dock = DockStyle.Fill;

            ResumeLayout();
        }

        #region Event Handlers

        private void OnPresenterSet() {
            SetPdfGlyph();

            BindToolBarButtons();
        }

        /// <summary>
        /// Asks IconReader for the large icon for the .pdf extension and converts it to a bitmap.
        /// The designer gives btnCreatePdf no glyph of its own.
        /// </summary>
        private void SetPdfGlyph() {
            Bitmap pdfGlyph = IconReader.GetFileIcon(".pdf", IconReader.IconSize.Large, false).ToBitmap();

            btnCreatePdf.Glyph = pdfGlyph;
            btnCreatePdf.PaintStyle = BarItemPaintStyle.CaptionGlyph;
        }

        /// <summary>
        /// The first eight buttons are bound unconditionally. The rest are bound only when the
        /// presenter supplies the command, so a null optional command leaves its button unbound
        /// rather than passing null to Bind.
        /// </summary>
        private void BindToolBarButtons() {
            BarItemClickedCommandBinder.Bind(Presenter.NewConsolidationCommand, btnNewConsolidation);
            BarItemClickedCommandBinder.Bind(Presenter.SaveConsolidationCommand, btnSaveConsolidation);
            BarItemClickedCommandBinder.Bind(Presenter.DeleteConsolidationCommand, btnDeleteConsolidation);
            BarItemClickedCommandBinder.Bind(Presenter.FinaliseConsolidationCommand, btnFinaliseConsolidation);
            BarItemClickedCommandBinder.Bind(Presenter.PrintAdsCommand, btnPrintAds);
            BarItemClickedCommandBinder.Bind(Presenter.ShowAccountAlertsCommand, btnAlerts);
            BarItemClickedCommandBinder.Bind(Presenter.OpenDeliveryNoteSelectorCommand, tbnDeliveryNotes);
            BarItemClickedCommandBinder.Bind(Presenter.FinaliseErrorsCommand, btnFinaliseError);

            if (Presenter.OpenWaybillCommand != null) {
                // All three waybill buttons share one command. Each lambda supplies a different
                // WaybillButtonType, so the command can tell which button was clicked.
                BarItemClickedCommandBinder.Bind(Presenter.OpenWaybillCommand, btnAirWaybill, btn => WaybillButtonType.Master);
                BarItemClickedCommandBinder.Bind(Presenter.OpenWaybillCommand, btnMasterHouse, btn => WaybillButtonType.MasterHouse);
                BarItemClickedCommandBinder.Bind(Presenter.OpenWaybillCommand, btnHouse, btn => WaybillButtonType.House);
            }

            if (Presenter.OpenBarcodeLabelCommand != null) {
                BarItemClickedCommandBinder.Bind(Presenter.OpenBarcodeLabelCommand, btnBarcodeLabels);
            }

            if (Presenter.OpenConsignmentSecurityDeclarationCommand != null) {
                BarItemClickedCommandBinder.Bind(Presenter.OpenConsignmentSecurityDeclarationCommand, btnConsignmentSecurityDeclaration);
            }

            if (Presenter.PrintManifestCommand != null) {
                BarItemClickedCommandBinder.Bind(Presenter.PrintManifestCommand, btnConsolidationManifest);
            }

            if (Presenter.CreateManifestPdfCommand != null) {
                BarItemClickedCommandBinder.Bind(Presenter.CreateManifestPdfCommand, btnCreatePdf);
            }

            if (Presenter.OpenOceanExportDocumentationCommand != null) {
                BarItemClickedCommandBinder.Bind(Presenter.OpenOceanExportDocumentationCommand, btnOceanExportDocumentation);
            }

            if (Presenter.OpenJobCostingEditorCommand != null) {
                BarItemClickedCommandBinder.Bind(Presenter.OpenJobCostingEditorCommand, btnJobCosting);
            }
        }

        #endregion

        public void SetFinaliseButtonCaption(string caption) {
            btnFinaliseConsolidation.Caption = caption;
        }

        /// <summary>
        /// None hides both waybill buttons. Master shows only btnAirWaybill, and MasterHouse shows
        /// only btnMasterHouse. Any other value, for example House, hides btnAirWaybill and
        /// bsiCoLoad but leaves btnMasterHouse as it was.
        /// </summary>
        public void ShowWaybillButton(WaybillButtonType buttonType) {
            switch (buttonType) {
                case WaybillButtonType.None:
                    btnAirWaybill.Visibility = BarItemVisibility.Never;
                    btnMasterHouse.Visibility = BarItemVisibility.Never;
                    break;

                case WaybillButtonType.Master:
                    btnAirWaybill.Visibility = BarItemVisibility.Always;
                    btnMasterHouse.Visibility = BarItemVisibility.Never;
                    break;

                case WaybillButtonType.MasterHouse:
                    btnAirWaybill.Visibility = BarItemVisibility.Never;
                    btnMasterHouse.Visibility = BarItemVisibility.Always;
                    break;

                default:
                    btnAirWaybill.Visibility = BarItemVisibility.Never;
                    bsiCoLoad.Visibility = BarItemVisibility.Never;
                    break;
            }
        }

        public void ToggleFinaliseErrorsButton(Boolean isEnabled) {
            btnFinaliseError.Enabled = isEnabled;
        }

        /// <summary>
        /// Only Master makes the barcode label button visible. None and every other value hide it.
        /// </summary>
        public void ShowBarcodeLabelButton(BarcodeLabelButtonType buttonType) {
            switch (buttonType) {
                case BarcodeLabelButtonType.None:
                    btnBarcodeLabels.Visibility = BarItemVisibility.Never;
                    break;
                case BarcodeLabelButtonType.Master:
                    btnBarcodeLabels.Visibility = BarItemVisibility.Always;
                    break;
                default:
                    btnBarcodeLabels.Visibility = BarItemVisibility.Never;
                    break;
            }
        }

        /// <summary>
        /// Each Show option method follows the same rule: true sets the item to Always and false to
        /// Never. Never removes the item from the bar or submenu rather than greying it out.
        /// </summary>
        public void ShowConsignmentSecurityDeclarationOption(Boolean show) {
            btnConsignmentSecurityDeclaration.Visibility = show ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        public void ShowPrintAdsOption(Boolean show) {
            btnPrintAds.Visibility = show ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        public void ShowOceanExportDocumentationOption(Boolean show) {
            btnOceanExportDocumentation.Visibility = show ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        public void ShowJobCostingEditorOption(Boolean show) {
            btnJobCosting.Visibility = show ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        public void ShowFinaliseEditorOption(Boolean show) {
            btnFinaliseConsolidation.Visibility = show ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        public void ShowPrintManifestEditorOption(Boolean show) {
            btnConsolidationManifest.Visibility = show ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        public void ShowCreateManifestEditorOption(Boolean show) {
            btnCreatePdf.Visibility = show ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        /// <summary>
        /// This and the two methods below forward straight to the detail control. They depend on
        /// m_DetailView having been set by AddShipmentDetailControl.
        /// </summary>
        public void SetHouseEnabled(bool enabled) {
            m_DetailView.SetHouseEnabled(enabled);
        }

        public void SetMucrReadOnly(bool readOnly) {
            m_DetailView.SetMucrReadOnly(readOnly);
        }

        public void SetControlsFinalised(Boolean finalised) {
            m_DetailView.SetControlsFinalised(finalised);
        }

        /// <summary>
        /// Disposes the designer component container, if present, before letting the base class
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only bar3 is registered with the bar manager. It carries the top-level buttons plus a
        /// Documentation submenu that holds the waybill, barcode, security declaration, delivery
        /// note, ADS, manifest, PDF and ocean export items. The air waybill button and the co-load
        /// submenu start hidden. The detail panel fills the area below the 31-pixel top dock.
        /// </summary>
        private void InitializeComponent() {
            barButtonToolbar = new Bar();
            bar1 = new Bar();
            bmBarManager = new BarManager();
            bar3 = new Bar();
            btnNewConsolidation = new BarButtonItem();
            btnSaveConsolidation = new BarButtonItem();
            btnDeleteConsolidation = new BarButtonItem();
            btnFinaliseConsolidation = new BarButtonItem();
            btnAlerts = new BarButtonItem();
            btnJobCosting = new BarButtonItem();
            bsiDocumentation = new BarSubItem();
            btnAirWaybill = new BarButtonItem();
            btnMasterHouse = new BarButtonItem();
            btnBarcodeLabels = new BarButtonItem();
            btnConsignmentSecurityDeclaration = new BarButtonItem();
            tbnDeliveryNotes = new BarButtonItem();
            btnPrintAds = new BarButtonItem();
            btnConsolidationManifest = new BarButtonItem();
            btnCreatePdf = new BarButtonItem();
            btnOceanExportDocumentation = new BarButtonItem();
            btnFinaliseError = new BarButtonItem();
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            bsiCoLoad = new BarSubItem();
            btnHouse = new BarButtonItem();
            pnlDetail = new Panel();
            ((ISupportInitialize)bmBarManager).BeginInit();
            SuspendLayout();
            // 
            // barButtonToolbar
            // 
            barButtonToolbar.BarName = "Main menu";
            barButtonToolbar.DockCol = 0;
            barButtonToolbar.DockRow = 0;
            barButtonToolbar.DockStyle = BarDockStyle.Top;
            barButtonToolbar.OptionsBar.AllowQuickCustomization = false;
            barButtonToolbar.OptionsBar.DrawDragBorder = false;
            barButtonToolbar.OptionsBar.RotateWhenVertical = false;
            barButtonToolbar.OptionsBar.UseWholeRow = true;
            barButtonToolbar.Text = "Main menu";
            // 
            // bar1
            // 
            bar1.BarName = "Main menu";
            bar1.DockCol = 0;
            bar1.DockRow = 0;
            bar1.DockStyle = BarDockStyle.Top;
            bar1.OptionsBar.AllowQuickCustomization = false;
            bar1.OptionsBar.DrawDragBorder = false;
            bar1.OptionsBar.RotateWhenVertical = false;
            bar1.OptionsBar.UseWholeRow = true;
            bar1.Text = "Main menu";
            // 
            // bmBarManager
            // 
            bmBarManager.Bars.AddRange(new Bar[] { bar3 });
            bmBarManager.DockControls.Add(barDockControlTop);
            bmBarManager.DockControls.Add(barDockControlBottom);
            bmBarManager.DockControls.Add(barDockControlLeft);
            bmBarManager.DockControls.Add(barDockControlRight);
            bmBarManager.Form = this;
            bmBarManager.Items.AddRange(new BarItem[] {
                btnNewConsolidation,
                btnSaveConsolidation,
                btnDeleteConsolidation,
                btnFinaliseConsolidation,
                btnPrintAds,
                btnAlerts,
                tbnDeliveryNotes,
                btnAirWaybill,
                bsiCoLoad,
                btnMasterHouse,
                btnHouse,
                btnBarcodeLabels,
                bsiDocumentation,
                btnConsignmentSecurityDeclaration,
                btnConsolidationManifest,
                btnCreatePdf,
                btnOceanExportDocumentation,
                btnJobCosting,
                btnFinaliseError
            });
            bmBarManager.MaxItemId = 21;
            // 
            // bar3
            // 
            bar3.BarName = "Main menu";
            bar3.DockCol = 0;
            bar3.DockRow = 0;
            bar3.DockStyle = BarDockStyle.Top;
            bar3.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(btnNewConsolidation),
                new LinkPersistInfo(btnSaveConsolidation),
                new LinkPersistInfo(btnDeleteConsolidation),
                new LinkPersistInfo(btnFinaliseConsolidation),
                new LinkPersistInfo(btnAlerts),
                new LinkPersistInfo(btnJobCosting),
                new LinkPersistInfo(bsiDocumentation),
                new LinkPersistInfo(btnFinaliseError)
            });
            bar3.OptionsBar.AllowQuickCustomization = false;
            bar3.OptionsBar.DrawDragBorder = false;
            bar3.OptionsBar.MultiLine = true;
            bar3.OptionsBar.UseWholeRow = true;
            bar3.Text = "Main menu";
            // 
            // btnNewConsolidation
            // 
            btnNewConsolidation.Caption = "New";
            btnNewConsolidation.Glyph = Resources.exportAddImage;
            btnNewConsolidation.Id = 0;
            btnNewConsolidation.Name = "btnNewConsolidation";
            btnNewConsolidation.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            // 
            // btnSaveConsolidation
            // 
            btnSaveConsolidation.Caption = "Save";
            btnSaveConsolidation.Glyph = Resources.exportSaveImage;
            btnSaveConsolidation.Id = 1;
            btnSaveConsolidation.Name = "btnSaveConsolidation";
            btnSaveConsolidation.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            // 
            // btnDeleteConsolidation
            // 
            btnDeleteConsolidation.Caption = "Delete";
            btnDeleteConsolidation.Glyph = Resources.exportDeleteImage;
            btnDeleteConsolidation.Id = 2;
            btnDeleteConsolidation.Name = "btnDeleteConsolidation";
            btnDeleteConsolidation.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            // 
            // btnFinaliseConsolidation
            // 
            btnFinaliseConsolidation.Caption = "Finalise";
            btnFinaliseConsolidation.Glyph = Resources.exportFinaliseImage;
            btnFinaliseConsolidation.Id = 3;
            btnFinaliseConsolidation.Name = "btnFinaliseConsolidation";
            btnFinaliseConsolidation.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            // 
            // btnAlerts
            // 
            btnAlerts.Caption = "Alerts";
            btnAlerts.Glyph = Resources.accountAlertIcon;
            btnAlerts.Id = 5;
            btnAlerts.Name = "btnAlerts";
            btnAlerts.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            // 
            // btnJobCosting
            // 
            btnJobCosting.Caption = "Open Job Costing";
            btnJobCosting.Glyph = Resources.AccountBalance;
            btnJobCosting.Id = 18;
            btnJobCosting.Name = "btnJobCosting";
            btnJobCosting.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            // 
            // bsiDocumentation
            // 
            bsiDocumentation.Caption = "Documentation";
            bsiDocumentation.Glyph = Resources.FolderWithDoc;
            bsiDocumentation.Id = 12;
            bsiDocumentation.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(btnAirWaybill),
                new LinkPersistInfo(btnMasterHouse),
                new LinkPersistInfo(btnBarcodeLabels),
                new LinkPersistInfo(btnConsignmentSecurityDeclaration),
                new LinkPersistInfo(tbnDeliveryNotes),
                new LinkPersistInfo(btnPrintAds),
                new LinkPersistInfo(btnConsolidationManifest),
                new LinkPersistInfo(btnCreatePdf),
                new LinkPersistInfo(btnOceanExportDocumentation)
            });
            bsiDocumentation.Name = "bsiDocumentation";
            bsiDocumentation.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            // 
            // btnAirWaybill
            // 
            btnAirWaybill.Caption = "Air Waybill";
            btnAirWaybill.Glyph = Resources.page_world;
            btnAirWaybill.Id = 7;
            btnAirWaybill.Name = "btnAirWaybill";
            btnAirWaybill.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            btnAirWaybill.Visibility = BarItemVisibility.Never;
            // 
            // btnMasterHouse
            // 
            btnMasterHouse.Caption = "Air Waybill";
            btnMasterHouse.Glyph = Resources.page_world;
            btnMasterHouse.Id = 9;
            btnMasterHouse.Name = "btnMasterHouse";
            // 
            // btnBarcodeLabels
            // 
            btnBarcodeLabels.Caption = "Barcode Label";
            btnBarcodeLabels.Glyph = Resources.BarCode;
            btnBarcodeLabels.Id = 11;
            btnBarcodeLabels.Name = "btnBarcodeLabels";
            btnBarcodeLabels.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            // 
            // btnConsignmentSecurityDeclaration
            // 
            btnConsignmentSecurityDeclaration.Caption = "Consignment Security Declaration";
            btnConsignmentSecurityDeclaration.Glyph = Resources.CSD;
            btnConsignmentSecurityDeclaration.Id = 13;
            btnConsignmentSecurityDeclaration.Name = "btnConsignmentSecurityDeclaration";
            btnConsignmentSecurityDeclaration.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            // 
            // tbnDeliveryNotes
            // 
            tbnDeliveryNotes.Caption = "&Delivery Notes";
            tbnDeliveryNotes.Glyph = Resources.deliveryNote;
            tbnDeliveryNotes.Id = 6;
            tbnDeliveryNotes.Name = "tbnDeliveryNotes";
            tbnDeliveryNotes.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            // 
            // btnPrintAds
            // 
            btnPrintAds.Caption = "Print ADS";
            btnPrintAds.Glyph = Resources.exportPrintImage;
            btnPrintAds.Id = 4;
            btnPrintAds.Name = "btnPrintAds";
            btnPrintAds.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            // 
            // btnConsolidationManifest
            // 
            btnConsolidationManifest.Caption = "Print Consolidation Manifest";
            btnConsolidationManifest.Glyph = Resources.ManifestEdit;
            btnConsolidationManifest.Id = 14;
            btnConsolidationManifest.Name = "btnConsolidationManifest";
            btnConsolidationManifest.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            // 
            // btnCreatePdf
            // 
            btnCreatePdf.Caption = "Create Consolidation Manifest PDF";
            btnCreatePdf.Id = 15;
            btnCreatePdf.Name = "btnCreatePdf";
            // 
            // btnOceanExportDocumentation
            // 
            btnOceanExportDocumentation.Caption = "Ocean Export Documentation";
            btnOceanExportDocumentation.Glyph = Resources.CSD;
            btnOceanExportDocumentation.Id = 16;
            btnOceanExportDocumentation.Name = "btnOceanExportDocumentation";
            // 
            // btnFinaliseError
            // 
            btnFinaliseError.Caption = "Finalisation Errors";
            btnFinaliseError.Glyph = Resources.page_error;
            btnFinaliseError.Id = 20;
            btnFinaliseError.Name = "btnFinaliseError";
            btnFinaliseError.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            // 
            // barDockControlTop
            // 
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = DockStyle.Top;
            barDockControlTop.Location = new Point(0, 0);
            barDockControlTop.Size = new Size(846, 31);
            // 
            // barDockControlBottom
            // 
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = DockStyle.Bottom;
            barDockControlBottom.Location = new Point(0, 550);
            barDockControlBottom.Size = new Size(846, 0);
            // 
            // barDockControlLeft
            // 
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = DockStyle.Left;
            barDockControlLeft.Location = new Point(0, 31);
            barDockControlLeft.Size = new Size(0, 519);
            // 
            // barDockControlRight
            // 
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = DockStyle.Right;
            barDockControlRight.Location = new Point(846, 31);
            barDockControlRight.Size = new Size(0, 519);
            // 
            // bsiCoLoad
            // 
            bsiCoLoad.Caption = "Air Waybill";
            bsiCoLoad.Glyph = Resources.page_world;
            bsiCoLoad.Id = 8;
            bsiCoLoad.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                new LinkPersistInfo(btnHouse)
            });
            bsiCoLoad.Name = "bsiCoLoad";
            bsiCoLoad.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            bsiCoLoad.Visibility = BarItemVisibility.Never;
            // 
            // btnHouse
            // 
            btnHouse.Caption = "House Air Waybill";
            btnHouse.Id = 10;
            btnHouse.Name = "btnHouse";
            // 
            // pnlDetail
            // 
            pnlDetail.Dock = DockStyle.Fill;
            pnlDetail.Location = new Point(0, 31);
            pnlDetail.Name = "pnlDetail";
            pnlDetail.Size = new Size(846, 519);
            pnlDetail.TabIndex = 4;
            // 
            // ConsolidationEditorHostView
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(pnlDetail);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "ConsolidationEditorHostView";
            Size = new Size(846, 550);
            ((ISupportInitialize)bmBarManager).EndInit();
            ResumeLayout(false);
        }
    }
}
