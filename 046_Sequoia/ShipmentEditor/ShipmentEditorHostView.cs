/*
 * Hosts a shipment editor: a toolbar, a left task navigation bar, a detail panel and a header-less
 * tab control that holds one page per task. The presenter is assigned through the Presenter
 * property, which binds toolbar buttons to its commands; the presenter then drives the view
 * through the Set*, Show* and AddTask calls. Detail-level calls are forwarded to the embedded
 * detail control, if it implements IShipmentDetailView. Clicking or selecting a navigation link
 * selects the tab page whose text matches the link caption.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Core.Enums;
using CYRETIX.Sequoia.Client.Core.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.ShipmentEditor;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.Enums;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms;
using DevExpress.XtraBars;
using DevExpress.XtraNavBar;
using DevExpress.XtraNavBar.ViewInfo;
using DevExpress.XtraTab;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Core.ShipmentEditor
{
    public partial class ShipmentEditorHostView : BaseAsynchronousDataView, IShipmentEditorHostView
    {
        /// <summary>
        /// Caption handed out by GetViewInfo; it stays empty until SetFormCaption is called.
        /// </summary>
        private string m_FormTitle = string.Empty;
        private IShipmentEditorHostPresenter m_Presenter;
        /// <summary>
        /// Set only by AddShipmentDetailControl, and only when the added control implements
        /// IShipmentDetailView; while null, the forwarding Set* and Toggle* methods do nothing.
        /// </summary>
        private IShipmentDetailView m_DetailView;

        /// <summary>
        /// The Presenter we are to drive
        /// </summary>
        public IShipmentEditorHostPresenter Presenter
        {
            get { return m_Presenter; }
            set
            {
                // The field must be assigned before OnPresenterSet, because that method reads the
                // commands through the Presenter getter.
                m_Presenter = value;
                OnPresenterSet();
                BaseHostPresenter = m_Presenter;
            }
        }

        public ShipmentEditorHostView(IUnityContainer unityContainer):base(unityContainer)
        {
            InitializeComponent();
            // Send FHL starts hidden, so it shows only when the presenter later calls
            // ShowFhlOption(true).
            ShowFhlOption(false);
        }

        /// <summary>
        /// Centralise the provision of view information to any interested party.
        /// </summary>
        public IViewInfo GetViewInfo()
        {
            // The caption is read when this runs, so SetFormCaption has to be called first for the
            // title to appear.
            var viewInfo = new ViewInfo();

            viewInfo.Add("info://requestedSize", new Size(1000, 650));
            viewInfo.Add("info://minimumSize", new Size(840,650));
            viewInfo.Add("info://caption", m_FormTitle);
            viewInfo.Add("info://showMaximiseBox", true);
            viewInfo.Add("info://showMinimiseBox", true);
            viewInfo.Add("info://showInTaskBar", true);
            viewInfo.Add("info://viewTypeName", "view://shipmentEditorView/");

            return viewInfo;
        }

        public void HostClosing(ref bool cancel)
        {
            Presenter.HostClosing(ref cancel);
        }

        public void HostClosed()
        {
            // Handlers are detached before the presenter is told, so no link event can call
            // ActivateTask during or after shutdown.
            nbcConsolidationPages.LinkClicked -= OnLinkClicked;
            nbcConsolidationPages.SelectedLinkChanged -= OnSelectedLinkChanged;
            Presenter.HostClosed();
        }

        public void SetFormCaption(string formCaption)
        {
            m_FormTitle = formCaption;
        }

        public void AddShipmentDetailControl(Control shipmentDetailControl)
        {
            // A null control is ignored, and the detail view reference keeps its previous value.
            if(shipmentDetailControl == null)
                return;

            if(shipmentDetailControl is IShipmentDetailView)
                m_DetailView = shipmentDetailControl as IShipmentDetailView;

            SuspendLayout();
            pnlShipmentDetails.Controls.Add(shipmentDetailControl);
            // Docks whichever control is first in the panel, which is the one just added only
            // while the panel was empty; a second call would add its control without docking it.
            pnlShipmentDetails.Controls[0].Dock = DockStyle.Fill;

            ResumeLayout();
        }

        public void AdjustPanelSize(ShipmentType shipmentType)
        {
            // Air export keeps the designer layout: panel height 230 and tab control at Y 267.
            if(shipmentType == ShipmentTypeDataRow.AirExport(shipmentType.PersistenceManager))
                return;

            if (shipmentType == ShipmentTypeDataRow.OceanExport(shipmentType.PersistenceManager) ||
                shipmentType == ShipmentTypeDataRow.RoadExport(shipmentType.PersistenceManager) ||
                shipmentType == ShipmentTypeDataRow.RoadImport(shipmentType.PersistenceManager))
            {
                // With the panel at Y 31, the tab control height becomes Height - 31 - 260 - 2 =
                // Height - 293, matching its Top of 293, so it reaches the bottom; at Height 520
                // it is 227 high.
                pnlShipmentDetails.Height = 260;
                xtcTasks.Top = 293;
                xtcTasks.Height = Height-pnlShipmentDetails.Location.Y - pnlShipmentDetails.Size.Height-2;

            }
            else
            {
                // Any other type: Height - 31 - 319 + 30 = Height - 320, again matching Top, so at
                // Height 520 the tab control is 200 high.
                pnlShipmentDetails.Height = 319;
                xtcTasks.Top = 320;
            xtcTasks.Height = Height-pnlShipmentDetails.Location.Y - pnlShipmentDetails.Size.Height +30;
            }
        }

        protected void OnPresenterSet()
        {
            // These nine commands are bound unconditionally, so the presenter must supply all of
            // them.
            BarItemClickedCommandBinder.Bind(Presenter.NewCommand, tbnNew);
            BarItemClickedCommandBinder.Bind(Presenter.SaveCommand, tbnSave);
            BarItemClickedCommandBinder.Bind(Presenter.DeleteCommand, tbnDelete);
            BarItemClickedCommandBinder.Bind(Presenter.FinaliseShipmentCommand, btnFinalize);
            BarItemClickedCommandBinder.Bind(Presenter.FinaliseErrorsCommand, btnFinaliseError);
            BarItemClickedCommandBinder.Bind(Presenter.PrintAdsCommand, btnPrintAds);
            BarItemClickedCommandBinder.Bind(Presenter.ShowAccountAlertsCommand, btnAlerts);
            BarItemClickedCommandBinder.Bind(Presenter.OpenDeliveryNoteSelectorCommand, tbnDeliveryNotes);
            BarItemClickedCommandBinder.Bind(Presenter.OpenJobCostingEditorCommand, tbnJobCostingEditor);

            // The remaining commands are optional; when one is null its button is left unbound and
            // clicking it does nothing.
            if (Presenter.PrintManifestCommand != null)
                BarItemClickedCommandBinder.Bind(Presenter.PrintManifestCommand, btnPrintShipmentManifest);
            if (Presenter.SendFhlCommand != null)
                BarItemClickedCommandBinder.Bind(Presenter.SendFhlCommand, btnSendFhl);

            if (Presenter.OpenWaybillCommand != null)
            {
                // Each binding passes a fixed WaybillButtonType to the shared command. The single
                // Air Waybill button sends Master, and both House entries send House, so the
                // presenter tells the back-to-back and co-load house buttons apart only by its own
                // state.
                BarItemClickedCommandBinder.Bind(Presenter.OpenWaybillCommand, btnAirWaybill, btn => WaybillButtonType.Master);
                BarItemClickedCommandBinder.Bind(Presenter.OpenWaybillCommand, btnMasterAirWaybill, btn => WaybillButtonType.Master);
                BarItemClickedCommandBinder.Bind(Presenter.OpenWaybillCommand, btnHouseAirWaybill, btn => WaybillButtonType.House);
                BarItemClickedCommandBinder.Bind(Presenter.OpenWaybillCommand, btnMasterHouseAirWaybill, btn => WaybillButtonType.MasterHouse);
                BarItemClickedCommandBinder.Bind(Presenter.OpenWaybillCommand, btnCoLoadHouseAirWaybill, btn => WaybillButtonType.House);
            }

            if (Presenter.OpenBarcodeLabelCommand != null)
            {
                // The single Barcode Label button sends Master, the same value as the Master entry
                // in the submenu.
                BarItemClickedCommandBinder.Bind(Presenter.OpenBarcodeLabelCommand, btnBarcodeLabels, btn => BarcodeLabelButtonType.Master);
                BarItemClickedCommandBinder.Bind(Presenter.OpenBarcodeLabelCommand, btnMasterBarcode, btn => BarcodeLabelButtonType.Master);
                BarItemClickedCommandBinder.Bind(Presenter.OpenBarcodeLabelCommand, btnHouseBarcode, btn => BarcodeLabelButtonType.House);
            }

            if(Presenter.OpenConsignmentSecurityDeclarationCommand!=null)
                BarItemClickedCommandBinder.Bind(Presenter.OpenConsignmentSecurityDeclarationCommand, btnConsignmentSecurityDeclaration);

            if (Presenter.CreateManifestPdfCommand != null)
                BarItemClickedCommandBinder.Bind(Presenter.CreateManifestPdfCommand, btnCreateShipmentManifestPdf);

            if (Presenter.OpenOceanExportDocumentationCommand!=null)
                BarItemClickedCommandBinder.Bind(Presenter.OpenOceanExportDocumentationCommand, btnOceanExportDocument);

            if (Presenter.OpenHouseBillOfLadingLabelCommand != null)
                BarItemClickedCommandBinder.Bind(Presenter.OpenHouseBillOfLadingLabelCommand, btnHouseBoLLabel);

           
            // Replaces the PDF button glyph on every presenter assignment, after the bindings.
            SetPdfGlyph();
        }

        private void SetPdfGlyph()
        {
            // Takes the large icon IconReader returns for the .pdf extension and uses it as a
            // bitmap glyph with caption.
            var bitmap = IconReader.GetFileIcon(".pdf", IconReader.IconSize.Large, false).ToBitmap();
            btnCreateShipmentManifestPdf.Glyph = bitmap;
            btnCreateShipmentManifestPdf.PaintStyle = BarItemPaintStyle.CaptionGlyph;
        }

        public void SetFinaliseButtonCaption(string caption)
        {
            btnFinalize.Caption = caption;
        }

        public void SetHouseEnabled(bool enabled)
        {
            if (m_DetailView != null)
                m_DetailView.SetHouseEnabled(enabled);
        }

        public void SetMasterEnabled(bool enabled)
        {
            if (m_DetailView != null)
                m_DetailView.SetMasterEnabled(enabled);
        }

        public void SetMucrReadOnly(bool readOnly)
        {
            if(m_DetailView != null)
                m_DetailView.SetMucrReadOnly(readOnly);
        }

        public void SetControlsFinalised(bool finalised)
        {
            if (m_DetailView != null)
                m_DetailView.SetControlsFinalised(finalised);
        }

        public void ToggleConsolidationHyperLink(bool show)
        {
            if(m_DetailView != null)
                m_DetailView.ToggleConsolidationHyperLink(show);
        }

        public void ToggleFinaliseErrorsButton(bool isEnabled)
        {
            // Only enables or disables the button; its visibility is left as the designer set it.
            btnFinaliseError.Enabled = isEnabled;
        }

        public void ShowFhlOption(bool show)
        {
            btnSendFhl.Visibility = show ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        public void ShowShipmentManifestOptions(bool show)
        {
            btnPrintShipmentManifest.Visibility = show ? BarItemVisibility.Always : BarItemVisibility.Never;
            btnCreateShipmentManifestPdf.Visibility = show ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        public void ShowConsignmentSecurityDeclarationOption(bool show)
        {
            btnConsignmentSecurityDeclaration.Visibility = show ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        public void ShowPrintAdsOption(bool show)
        {
            btnPrintAds.Visibility = show ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        public void ShowWaybillButton(WaybillButtonType buttonType)
        {
            // The type is tested as a flag combination: exactly Master or exactly House shows the
            // single Air Waybill button, Master|House shows the back-to-back submenu, MasterHouse
            // shows the co-load submenu, and any other value hides all three.
            switch (buttonType)
            {
                case WaybillButtonType.Master:
                case WaybillButtonType.House:
                    btnAirWaybill.Visibility = BarItemVisibility.Always;
                    bsiBackToBack.Visibility = BarItemVisibility.Never;
                    bsiCoLoad.Visibility = BarItemVisibility.Never;
                    break;
                case WaybillButtonType.MasterHouse:
                    // In the co-load submenu the House entry is shown and the Master House entry
                    // hidden.
                    bsiCoLoad.Visibility = BarItemVisibility.Always;
                    btnHouseAirWaybill.Visibility = BarItemVisibility.Always;
                    btnMasterHouseAirWaybill.Visibility = BarItemVisibility.Never;
                    bsiBackToBack.Visibility = BarItemVisibility.Never;
                    btnAirWaybill.Visibility = BarItemVisibility.Never;
                    break;
                case WaybillButtonType.Master|WaybillButtonType.House:
                    bsiBackToBack.Visibility = BarItemVisibility.Always;
                    bsiCoLoad.Visibility = BarItemVisibility.Never;
                    btnAirWaybill.Visibility = BarItemVisibility.Never;
                    break;
                default:
                    bsiBackToBack.Visibility = BarItemVisibility.Never;
                    bsiCoLoad.Visibility = BarItemVisibility.Never;
                    btnAirWaybill.Visibility = BarItemVisibility.Never;
                    break;

            }
        }

        public void ShowBarcodeLabelButton(BarcodeLabelButtonType buttonType)
        {
            switch (buttonType)
            {
                // None hides both barcode entries; a single flag shows the plain button, and
                // Master|House shows the submenu with separate master and house entries.
                case BarcodeLabelButtonType.None:
                    btnBarcodeLabels.Visibility = BarItemVisibility.Never;
                    bsiBarcodeLabels.Visibility = BarItemVisibility.Never;
                    break;
                case BarcodeLabelButtonType.Master:
                case BarcodeLabelButtonType.House:
                    btnBarcodeLabels.Visibility = BarItemVisibility.Always;
                    bsiBarcodeLabels.Visibility = BarItemVisibility.Never;
                    break;
                case BarcodeLabelButtonType.Master|BarcodeLabelButtonType.House:
                    bsiBarcodeLabels.Visibility = BarItemVisibility.Always;
                    btnBarcodeLabels.Visibility = BarItemVisibility.Never;
                    break;
                default:
                    btnBarcodeLabels.Visibility = BarItemVisibility.Never;
                    btnBarcodeLabels.Visibility = BarItemVisibility.Never;
                    break;
            }
        }

        public void ShowOceanDocumentationEditorButton(OceanDocumentType? buttonType)
        {
            // Master and house ocean documents share one button; null or any other value hides it.
            switch (buttonType)
            {
                case null:
                    btnOceanExportDocument.Visibility = BarItemVisibility.Never;
                    break;
                case OceanDocumentType.ShipmentMaster:
                    btnOceanExportDocument.Visibility = BarItemVisibility.Always;
                    break;
                case OceanDocumentType.ShipmentHouse:
                    btnOceanExportDocument.Visibility = BarItemVisibility.Always;
                    break;
                default:
                    btnOceanExportDocument.Visibility = BarItemVisibility.Never;
                    break;
            }

        }

        public void AddTask(object controlToHost, string caption, Image icon)
        {
            // Every task gets a navigation item, even when controlToHost is not a Control.
            var barItem = navBarGroup1.AddItem();

            barItem.Item.Caption = caption;
            barItem.Item.LargeImage = icon;

            var control = controlToHost as Control;
            // Only a Control gets a tab page; a non-control task has a navigation link but no page
            // for ActivateTask to find.
            if(control != null)
            {
                xtcTasks.SuspendLayout();

                // The tab page text equals the link caption, which is the only key ActivateTask
                // uses to match them, so task captions should be unique.
                var tabPage = (Control) xtcTasks.TabPages.Add(caption);
                tabPage.Padding = new Padding(0);
                // Clears the new page before the task control is added, so that control is its
                // only child and fills it.
                tabPage.Controls.Clear();
                tabPage.Controls.Add(control);
                control.Dock = DockStyle.Fill;

                xtcTasks.ResumeLayout();
            }
        }

        public void ActivateTask(string taskCaption)
        {
            // Tab headers are hidden, so this caption lookup is the only way pages change; if
            // captions repeat, the first page added wins, and an unknown caption leaves the
            // selection unchanged.
            var selectedTabPage= xtcTasks.TabPages.FirstOrDefault(x => x.Text == taskCaption);
            if (selectedTabPage!=null)
                if (xtcTasks.SelectedTabPage != selectedTabPage)
                    xtcTasks.SelectedTabPage = selectedTabPage;
        }

        public void ShowHouseBillOfLadingLabelButton(ShipmentType shipmentType)
        {
            // Air export, ocean import, road import and road export hide the label; any other
            // shipment type, such as ocean export, shows it.
            if (shipmentType == ShipmentTypeDataRow.AirExport(shipmentType.PersistenceManager) ||
                shipmentType == ShipmentTypeDataRow.OceanImport(shipmentType.PersistenceManager) ||
                shipmentType == ShipmentTypeDataRow.RoadImport(shipmentType.PersistenceManager) ||
                shipmentType ==ShipmentTypeDataRow.RoadExport(shipmentType.PersistenceManager))
            {
                btnHouseBoLLabel.Visibility = BarItemVisibility.Never;
            }
            else
            {
                btnHouseBoLLabel.Visibility = BarItemVisibility.Always;
            }
        }

        public void ShowJobCostingEditorOption(bool show)
        {
            tbnJobCostingEditor.Visibility = show ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        public void ShowFinaliseButton(bool show)
        {
            // Can only hide the button; passing true leaves its current visibility unchanged.
            if (show == false)
                btnFinalize.Visibility = BarItemVisibility.Never;
        }

        public void ShowCreateIcsDeclarationOption(bool show)
        {
            btnIcsDeclaration.Visibility = show ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        public void HideBarCodeLabels(bool hide)
        {
            // Can only hide the barcode submenu; false leaves it unchanged, and the single barcode
            // button is not touched.
            if(hide)
                bsiBarcodeLabels.Visibility = BarItemVisibility.Never;
        }

        /// <summary>
        /// Explicit interface implementation that exposes the control's own Validate to the
        /// presenter through IShipmentEditorHostView.
        /// </summary>
        bool IShipmentEditorHostView.Validate()
        {
            return base.Validate();
        }

        private void OnSelectedLinkChanged(object sender, NavBarSelectedLinkChangedEventArgs e)
        {
            // Selecting a link and clicking it both activate the task, so keyboard and mouse
            // selection behave the same.
            ActivateTask(e.Link.Caption);
        }

        private void OnLinkClicked(object sender, NavBarLinkEventArgs e)
        {
            ActivateTask(e.Link.Caption);
        }
    }
}
