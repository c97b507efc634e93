/*
 * Shows one customs declaration attached to a job as a grid of read-only bound labels with a
 * right-click menu, and turns menu clicks and double-clicks into commands on the presenter.
 * Setting the presenter binds four menu buttons to its commands. The other menu handlers, wired in
 * InitializeComponent, pass the text currently shown in the LRN label, and for file upload and
 * arrival the MRN label as well. SetBindingSource picks one of two binding paths from the list
 * type inside the data source. Offline lists hide the financial captions and several menu items.
 * Any other source binds all ten value labels and renames the figures by tax status. Both paths
 * clear earlier bindings first, so the view can be rebound repeatedly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
using CYRETIX.Sequoia.Client.Infrastructure.Devforce.Job;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms;
using DevExpress.XtraBars;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Job
{
    /// <summary>
    /// Title, ShowCloseButton, the CloseButtonClicked event and pbTaskComplete are not declared
    /// here, so they come from JobTaskViewBase.
    /// </summary>
    public class CdsDeclarationSummaryView : JobTaskViewBase, IImportCustomsActionSummaryView
    {
        private IImportCustomsActionPresenter m_Presenter;
        /// <summary>
        /// Static, so every instance of this view shares one binding source: the latest
        /// SetBindingSource call on any instance replaces it, and
        /// SetFinancialLabelsFromTaxTypeState reads its Current item.
        /// </summary>
        private static BindingSource m_BindingSource;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private PopupMenu mnuContextMenu;
        private BarManager bmContextMenu;
        private global::DevExpress.XtraBars.BarDockControl barDockControlTop;
        private global::DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private global::DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private global::DevExpress.XtraBars.BarDockControl barDockControlRight;
        private global::DevExpress.XtraBars.BarButtonItem btnRemoveLink;
        private global::DevExpress.XtraBars.BarButtonItem btnOpenDeclaration;
        private global::DevExpress.XtraBars.BarButtonItem btnShowDeclarationState;
        private global::DevExpress.XtraBars.BarButtonItem btnSetAsCleared;
        private global::DevExpress.XtraBars.BarButtonItem btnDelete;
        private global::System.Windows.Forms.TableLayoutPanel tlpDeclarationSummary;
        private global::DevExpress.XtraEditors.LabelControl lblStatus;
        private global::DevExpress.XtraEditors.LabelControl lblType;
        private global::CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblType;
        private global::DevExpress.XtraEditors.LabelControl lblDuty;
        private global::DevExpress.XtraEditors.LabelControl lblVat;
        private global::CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblDuty;
        private global::CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblVat;
        private global::DevExpress.XtraEditors.LabelControl lblDeclarationUcr;
        private global::CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblDeclarationUcr;
        private global::DevExpress.XtraEditors.LabelControl lblDan;
        private global::CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblMovementReferenceNumber;
        private global::CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblDan;
        private global::DevExpress.XtraEditors.LabelControl lblOther;
        private global::CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblDeclarationState;
        private global::CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblOther;
        private global::DevExpress.XtraEditors.LabelControl lblTotalRevenue;
        private global::CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblTotalRevenue;
        private global::DevExpress.XtraEditors.LabelControl labelControl3;
        private global::DevExpress.XtraEditors.LabelControl lblLocalReferenceNumber;
        private global::CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel dblLocalReferenceNumber;
        private global::DevExpress.XtraBars.BarButtonItem btnShow;
        private global::DevExpress.XtraBars.BarButtonItem btnRevenue;
        private global::DevExpress.XtraBars.BarButtonItem btnFileUpload;
        private global::DevExpress.XtraBars.BarButtonItem btnArriveDeclaration;
        private global::DevExpress.XtraBars.BarButtonItem btnEnsDeclaration;

        public IImportCustomsActionPresenter Presenter
        {
            get { return m_Presenter; }
            // Setting the presenter immediately runs OnPresenterSet, which dereferences the new
            // value, so a non-null presenter is required here.
            set
            {
                m_Presenter = value;
                OnPresenterSet();
            }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public CdsDeclarationSummaryView()
        {
            InitializeComponent();
            // Attaches the popup menu to the whole control, so a right-click anywhere on the view
            // opens it.
            bmContextMenu.SetPopupContextMenu(this, mnuContextMenu);
            // Overrides the Name given by InitializeComponent, so this must come after that call.
            Name = "jobTask://imports.air.customsAction/cds";
            Title = Resources.CdsAirImportCustomsActionTaskCaption;
        }

        private void OnPresenterSet()
        {
            // Each binder runs its command when the bar item is clicked. The lambda reads
            // Presenter.JobHeader when the binder invokes it, not at binding time, so a later
            // change to the job header is picked up.
            BarItemClickedCommandBinder.Bind<JobHeader>(Presenter.RemoveTaskCommand, btnRemoveLink, p => Presenter.JobHeader);
            BarItemClickedCommandBinder.Bind<JobHeader>(Presenter.OpenDeclarationCommand, btnOpenDeclaration, p => Presenter.JobHeader);
            BarItemClickedCommandBinder.Bind<JobHeader>(Presenter.DeleteDeclarationCommand, btnDelete, p => Presenter.JobHeader);
            BarItemClickedCommandBinder.Bind<JobHeader>(Presenter.SetAsClearedCommand, btnSetAsCleared, p => Presenter.JobHeader);
        }

        #region IImportCustomsActionSummaryView Members

        public void SetBindingSource(BindingSource bindingSource)
        {
            // Only a List<CdsOfflineDeclarationJobTaskViewObject> takes the reduced path; any
            // other data source, including a null one, goes to the full declaration path.
            if (bindingSource.DataSource is List<CdsOfflineDeclarationJobTaskViewObject>)
            {
                SetBindingSourceForOfflineImportDeclaration(bindingSource);
            }
            else
            {
                SetBindingSourceForCdsImportDeclaration(bindingSource);
            }
        }

        private void SetBindingSourceForCdsImportDeclaration(BindingSource bindingSource)
        {
            // Clears old bindings first, because WinForms throws when a second binding for
            // EditValue is added to the same control.
            UnbindControls();
            m_BindingSource = bindingSource;

            // Must follow the assignment above, since it reads m_BindingSource.Current to choose
            // the caption prefix.
            SetFinancialLabelsFromTaxTypeState();

            dblMovementReferenceNumber.DataBindings.Add("EditValue", bindingSource, "MovementReferenceNumber");
            dblDeclarationState.DataBindings.Add("EditValue", bindingSource, "Status");
            dblDeclarationUcr.DataBindings.Add("EditValue", bindingSource, "DeclarationUcr");
            dblType.DataBindings.Add("EditValue", bindingSource, "Type");
            dblDan.DataBindings.Add("EditValue", bindingSource, "DefermentAccount");
            dblDuty.DataBindings.Add("EditValue", bindingSource, "Duty");
            dblVat.DataBindings.Add("EditValue", bindingSource, "Vat");
            dblOther.DataBindings.Add("EditValue", bindingSource, "OtherRevenue");
            dblTotalRevenue.DataBindings.Add("EditValue", bindingSource, "TotalRevenue");
            dblLocalReferenceNumber.DataBindings.Add("EditValue", bindingSource, "LocalReferenceNumber");

            // Only the first item's licence flag decides for the whole list. For an empty list, a
            // non-list source or a false flag, the ENS button keeps its current visibility, which
            // is hidden from the designer.
            var cdsDeclarationJobTaskViewObjects = bindingSource.DataSource as List<CdsDeclarationJobTaskViewObject>;
            if (cdsDeclarationJobTaskViewObjects != null &&
                cdsDeclarationJobTaskViewObjects.Any() &&
                cdsDeclarationJobTaskViewObjects[0].SafetyAndSecurityLicenseEnabled)
            {
                btnEnsDeclaration.Visibility = BarItemVisibility.Always;
            }
        }

        private void SetBindingSourceForOfflineImportDeclaration(BindingSource bindingSource)
        {
            // The offline path hides the finance captions, the close button and several menu items
            // before binding.
            UnbindControls();
            //remove finance labels
            lblDan.Visible = false;
            lblDuty.Visible = false;
            lblVat.Visible = false;
            lblOther.Visible = false;
            lblTotalRevenue.Visible = false;
            ShowCloseButton = false;

            //disable unsupported menu items
            btnShowDeclarationState.Visibility = BarItemVisibility.Never;
            btnRemoveLink.Visibility = BarItemVisibility.Never;
            btnSetAsCleared.Visibility = BarItemVisibility.Never;
            btnRevenue.Visibility = BarItemVisibility.Never;
            btnFileUpload.Visibility = BarItemVisibility.Never;
            // Hides context-menu links by matching the designer captions, which also catches Show
            // Messages, whose button is not hidden above. Renaming a caption in
            // InitializeComponent stops its link from being hidden here.
            foreach (BarItemLink link in mnuContextMenu.ItemLinks)
            {
                if (link.Caption.Equals("Remove Link to Job", StringComparison.InvariantCultureIgnoreCase) ||
                    link.Caption.Equals("Show Messages", StringComparison.InvariantCultureIgnoreCase) ||
                    link.Caption.Equals("Show State", StringComparison.InvariantCultureIgnoreCase) ||
                    link.Caption.Equals("Set as Cleared", StringComparison.InvariantCultureIgnoreCase) ||
                    link.Caption.Equals("Revenue Details", StringComparison.InvariantCultureIgnoreCase))
                {
                    link.Visible = false;
                }
            }

            // Stored after the menus are adjusted. No tax-status formatting runs on this path, so
            // the offline item is never read as a CdsDeclarationJobTaskViewObject.
            m_BindingSource = bindingSource;

            // Binds only the five reference, status and type fields. After UnbindControls, the DAN
            // and financial value labels stay unbound.
            dblMovementReferenceNumber.DataBindings.Add("EditValue", bindingSource, "MovementReferenceNumber");
            dblDeclarationState.DataBindings.Add("EditValue", bindingSource, "Status");
            dblDeclarationUcr.DataBindings.Add("EditValue", bindingSource, "DeclarationUcr");
            dblType.DataBindings.Add("EditValue", bindingSource, "Type");
            dblLocalReferenceNumber.DataBindings.Add("EditValue", bindingSource, "LocalReferenceNumber");
        }

        private void SetFinancialLabelsFromTaxTypeState()
        {
            // BindingSource.Current is null for an empty list, and the cast gives null for any
            // other item type; in both cases the captions keep their present text.
            var declarationJob = m_BindingSource.Current as CdsDeclarationJobTaskViewObject;
            if (declarationJob == null) return;
            // For example, Provisional yields "Provisional Duty:", "Provisional VAT:" and
            // "Provisional Other:", while NotSet and Final restore the plain "Duty:" forms.
            switch (declarationJob.TaxTypeDutyStatusCode)
            {
                case CdsTaxTypeStatusEnum.Indicative:
                    FormatLabels("Indicative");
                    break;
                case CdsTaxTypeStatusEnum.Provisional:
                    FormatLabels("Provisional");
                    break;
                case CdsTaxTypeStatusEnum.NotSet:
                case CdsTaxTypeStatusEnum.Final:
                    FormatLabels(string.Empty);
                    break;
                // Any enum value without a case here throws, so a new CdsTaxTypeStatusEnum member
                // needs a case, or binding a full declaration with that status fails.
                default:
                    throw new InvalidEnumArgumentException("TaxTypeDutyStatusCode");
            }
        }

        /// <summary>
        /// A null or empty prefix restores the designer captions; otherwise the prefix is joined
        /// with one space. The Total Revenue and DAN captions are never changed.
        /// </summary>
        private void FormatLabels(string labelPrefix)
        {
            if (string.IsNullOrEmpty(labelPrefix))
            {
                lblDuty.Text = "Duty:";
                lblVat.Text = "VAT:";
                lblOther.Text = "Other:";
            }
            else
            {
                lblDuty.Text = labelPrefix + " Duty:";
                lblVat.Text = labelPrefix + " VAT:";
                lblOther.Text = labelPrefix + " Other:";
            }
        }

        private void UnbindControls()
        {
            // Clears all ten value labels, so either binding path starts from no bindings
            // whichever path ran before.
            dblMovementReferenceNumber.DataBindings.Clear();
            dblType.DataBindings.Clear();
            dblDeclarationState.DataBindings.Clear();
            dblDeclarationUcr.DataBindings.Clear();
            dblDan.DataBindings.Clear();
            dblDuty.DataBindings.Clear();
            dblVat.DataBindings.Clear();
            dblOther.DataBindings.Clear();
            dblTotalRevenue.DataBindings.Clear();
            dblLocalReferenceNumber.DataBindings.Clear();
        }

        public void SetContextMenu(bool setUndo)
        {
            // True shows the undo caption and false the normal one. Only the caption changes; a
            // click still runs SetAsClearedCommand as bound in OnPresenterSet.
            btnSetAsCleared.Caption = setUndo ? Resources.UndoSetAsClearedCaption : Resources.SetAsClearedCaption;
        }

        #endregion

        /// <summary>
        /// Shared by every caption, value label, the layout panel, the picture box and the view
        /// itself. It clears any text selection on a value label, then opens the declaration; with
        /// no presenter yet, it stops after the selection reset.
        /// </summary>
        private void OnControlDoubleClick(object sender, EventArgs e)
        {
            var control = sender as DataBoundLabel;
            if (control != null)
            {
                control.SelectionLength = 0;
            }
            if (Presenter != null)
                Presenter.OpenDeclarationCommand.Execute(Presenter.JobHeader);
        }

        private void OnCloseButtonClicked(object sender, EventArgs e)
        {
            // Requires a presenter; there is no null check here, unlike the double-click handler.
            Presenter.RemoveTaskCommand.Execute(Presenter.JobHeader);
        }

        private void OnShowMessagesClick(object sender, ItemClickEventArgs e)
        {
            // Keyed by the LRN text as displayed, not by the bound item, so it uses whatever that
            // label currently shows.
            Presenter.ShowDeclarationMessagesCommand.Execute(dblLocalReferenceNumber.Text);
        }

        private void OnShowDeclarationStateButtonClick(object sender, ItemClickEventArgs e)
        {
            Presenter.ShowDeclarationStateCommand.Execute(dblLocalReferenceNumber.Text);
        }

        private void OnRevenueClicked(object sender, ItemClickEventArgs e)
        {
            Presenter.DisplayRevenueDetailsCommand.Execute(dblLocalReferenceNumber.Text);
        }

        private void OnFileUploadClicked(object sender, ItemClickEventArgs e)
        {
            // The natural key is built from the displayed LRN first and MRN second.
            Presenter.ShowCdsDeclarationDocumentsUploadCommand.Execute(new JobHeaderCdsDeclarationNaturalKey(dblLocalReferenceNumber.Text, dblMovementReferenceNumber.Text));
        }

        private void OnArriveDeclarationClicked(object sender, ItemClickEventArgs e)
        {
            JobHeaderCdsDeclarationNaturalKey jobNaturalKey = new JobHeaderCdsDeclarationNaturalKey(dblLocalReferenceNumber.Text, dblMovementReferenceNumber.Text);
            // The key also carries the job type's description, so Presenter.JobHeader and its
            // JobType must both be set before this menu item is used.
            jobNaturalKey.JobType = Presenter.JobHeader.JobType.Description;
            Presenter.ShowArriveNonInventoryLinkedDeclarationCommand.Execute(jobNaturalKey);
        }

        private void btnEnsDeclaration_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The ENS button is hidden by the designer and becomes visible only through the
            // licence check in SetBindingSourceForCdsImportDeclaration.
            Presenter.ShowEnsDeclarationCommand.Execute(dblLocalReferenceNumber.Text);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the popup menu and bar manager created with it in
            // InitializeComponent, so disposing it releases them before the base class cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CdsDeclarationSummaryView));
            this.mnuContextMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.btnRemoveLink = new DevExpress.XtraBars.BarButtonItem();
            this.btnOpenDeclaration = new DevExpress.XtraBars.BarButtonItem();
            this.btnShow = new DevExpress.XtraBars.BarButtonItem();
            this.btnShowDeclarationState = new DevExpress.XtraBars.BarButtonItem();
            this.btnRevenue = new DevExpress.XtraBars.BarButtonItem();
            this.btnFileUpload = new DevExpress.XtraBars.BarButtonItem();
            this.btnArriveDeclaration = new DevExpress.XtraBars.BarButtonItem();
            this.btnSetAsCleared = new DevExpress.XtraBars.BarButtonItem();
            this.btnEnsDeclaration = new DevExpress.XtraBars.BarButtonItem();
            this.btnDelete = new DevExpress.XtraBars.BarButtonItem();
            this.bmContextMenu = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.tlpDeclarationSummary = new System.Windows.Forms.TableLayoutPanel();
            this.lblDuty = new DevExpress.XtraEditors.LabelControl();
            this.lblVat = new DevExpress.XtraEditors.LabelControl();
            this.dblDuty = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.dblVat = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.lblDeclarationUcr = new DevExpress.XtraEditors.LabelControl();
            this.dblDeclarationUcr = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.lblOther = new DevExpress.XtraEditors.LabelControl();
            this.dblOther = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.dblTotalRevenue = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.dblMovementReferenceNumber = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.lblStatus = new DevExpress.XtraEditors.LabelControl();
            this.dblDeclarationState = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.lblType = new DevExpress.XtraEditors.LabelControl();
            this.dblType = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.lblDan = new DevExpress.XtraEditors.LabelControl();
            this.dblDan = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.lblLocalReferenceNumber = new DevExpress.XtraEditors.LabelControl();
            this.dblLocalReferenceNumber = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
            this.lblTotalRevenue = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pbTaskComplete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mnuContextMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmContextMenu)).BeginInit();
            this.tlpDeclarationSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblDuty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblVat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblDeclarationUcr.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblOther.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblTotalRevenue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblMovementReferenceNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblDeclarationState.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblDan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblLocalReferenceNumber.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pbTaskComplete
            // 
            this.pbTaskComplete.Location = new System.Drawing.Point(675, 24);
            this.pbTaskComplete.DoubleClick += new System.EventHandler(this.OnControlDoubleClick);
            // 
            // imlCompletedTaskImageList
            // 
            this.imlCompletedTaskImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imlCompletedTaskImageList.ImageStream")));
            this.imlCompletedTaskImageList.Images.SetKeyName(0, "");
            this.imlCompletedTaskImageList.Images.SetKeyName(1, "");
            // 
            // mnuContextMenu
            // 
            this.mnuContextMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRemoveLink),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnOpenDeclaration),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnShow, global::DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnShowDeclarationState, global::DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnRevenue),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnFileUpload, global::DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnArriveDeclaration, global::DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnSetAsCleared),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnEnsDeclaration, global::DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnDelete)});
            this.mnuContextMenu.Manager = this.bmContextMenu;
            this.mnuContextMenu.Name = "mnuContextMenu";
            // 
            // btnRemoveLink
            // 
            this.btnRemoveLink.Caption = "Remove Link to Job";
            this.btnRemoveLink.Id = 0;
            this.btnRemoveLink.Name = "btnRemoveLink";
            // 
            // btnOpenDeclaration
            // 
            this.btnOpenDeclaration.Caption = "Open Declaration";
            this.btnOpenDeclaration.Id = 1;
            this.btnOpenDeclaration.Name = "btnOpenDeclaration";
            // 
            // btnShow
            // 
            this.btnShow.Caption = "Show Messages";
            this.btnShow.Glyph = global::CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.ViewMessages;
            this.btnShow.Id = 2;
            this.btnShow.Name = "btnShow";
            this.btnShow.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnShowMessagesClick);
            // 
            // btnShowDeclarationState
            // 
            this.btnShowDeclarationState.Caption = "Show State";
            this.btnShowDeclarationState.Glyph = global::CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.checkbox;
            this.btnShowDeclarationState.Id = 3;
            this.btnShowDeclarationState.Name = "btnShowDeclarationState";
            this.btnShowDeclarationState.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnShowDeclarationStateButtonClick);
            // 
            // btnRevenue
            // 
            this.btnRevenue.Caption = "Revenue Details";
            this.btnRevenue.Glyph = global::CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.Revenue_small;
            this.btnRevenue.Id = 7;
            this.btnRevenue.Name = "btnRevenue";
            this.btnRevenue.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnRevenueClicked);
            // 
            // btnFileUpload
            // 
            this.btnFileUpload.Caption = "File Upload";
            this.btnFileUpload.Glyph = global::CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.FileUpload_small;
            this.btnFileUpload.Id = 8;
            this.btnFileUpload.Name = "btnFileUpload";
            this.btnFileUpload.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnFileUploadClicked);
            // 
            // btnArriveDeclaration
            // 
            this.btnArriveDeclaration.Caption = "Arrive Declaration";
            this.btnArriveDeclaration.Glyph = global::CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.Goods_Arrival_small;
            this.btnArriveDeclaration.Id = 9;
            this.btnArriveDeclaration.Name = "btnArriveDeclaration";
            this.btnArriveDeclaration.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OnArriveDeclarationClicked);
            // 
            // btnSetAsCleared
            // 
            this.btnSetAsCleared.Caption = "Set as Cleared";
            this.btnSetAsCleared.Id = 5;
            this.btnSetAsCleared.Name = "btnSetAsCleared";
            // 
            // btnEnsDeclaration
            // 
            this.btnEnsDeclaration.Caption = "ENS Declaration";
            this.btnEnsDeclaration.Glyph = global::CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.EnsDeclaration;
            this.btnEnsDeclaration.Id = 10;
            this.btnEnsDeclaration.Name = "btnEnsDeclaration";
            this.btnEnsDeclaration.PaintStyle = global::DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            this.btnEnsDeclaration.Visibility = global::DevExpress.XtraBars.BarItemVisibility.Never;
            this.btnEnsDeclaration.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnEnsDeclaration_ItemClick);
            // 
            // btnDelete
            // 
            this.btnDelete.Caption = "Delete";
            this.btnDelete.Id = 4;
            this.btnDelete.Name = "btnDelete";
            // 
            // bmContextMenu
            // 
            this.bmContextMenu.DockControls.Add(this.barDockControlTop);
            this.bmContextMenu.DockControls.Add(this.barDockControlBottom);
            this.bmContextMenu.DockControls.Add(this.barDockControlLeft);
            this.bmContextMenu.DockControls.Add(this.barDockControlRight);
            this.bmContextMenu.Form = this;
            this.bmContextMenu.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnRemoveLink,
            this.btnOpenDeclaration,
            this.btnShow,
            this.btnShowDeclarationState,
            this.btnSetAsCleared,
            this.btnDelete,
            this.btnRevenue,
            this.btnFileUpload,
            this.btnArriveDeclaration,
            this.btnEnsDeclaration});
            this.bmContextMenu.MaxItemId = 12;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(730, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 141);
            this.barDockControlBottom.Size = new System.Drawing.Size(730, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 141);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(730, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 141);
            // 
            // tlpDeclarationSummary
            // 
            this.tlpDeclarationSummary.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpDeclarationSummary.ColumnCount = 7;
            this.tlpDeclarationSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 51F));
            this.tlpDeclarationSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 66.22628F));
            this.tlpDeclarationSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 63F));
            this.tlpDeclarationSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.88686F));
            this.tlpDeclarationSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tlpDeclarationSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 87F));
            this.tlpDeclarationSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.88686F));
            this.tlpDeclarationSummary.Controls.Add(this.lblDuty, 5, 1);
            this.tlpDeclarationSummary.Controls.Add(this.lblVat, 5, 2);
            this.tlpDeclarationSummary.Controls.Add(this.dblDuty, 6, 1);
            this.tlpDeclarationSummary.Controls.Add(this.dblVat, 6, 2);
            this.tlpDeclarationSummary.Controls.Add(this.lblDeclarationUcr, 0, 2);
            this.tlpDeclarationSummary.Controls.Add(this.dblDeclarationUcr, 1, 2);
            this.tlpDeclarationSummary.Controls.Add(this.lblOther, 5, 3);
            this.tlpDeclarationSummary.Controls.Add(this.dblOther, 6, 3);
            this.tlpDeclarationSummary.Controls.Add(this.dblTotalRevenue, 6, 4);
            this.tlpDeclarationSummary.Controls.Add(this.dblMovementReferenceNumber, 1, 0);
            this.tlpDeclarationSummary.Controls.Add(this.labelControl3, 0, 0);
            this.tlpDeclarationSummary.Controls.Add(this.lblStatus, 0, 1);
            this.tlpDeclarationSummary.Controls.Add(this.dblDeclarationState, 1, 1);
            this.tlpDeclarationSummary.Controls.Add(this.lblType, 0, 3);
            this.tlpDeclarationSummary.Controls.Add(this.dblType, 1, 3);
            this.tlpDeclarationSummary.Controls.Add(this.lblDan, 2, 4);
            this.tlpDeclarationSummary.Controls.Add(this.dblDan, 3, 4);
            this.tlpDeclarationSummary.Controls.Add(this.lblLocalReferenceNumber, 2, 0);
            this.tlpDeclarationSummary.Controls.Add(this.dblLocalReferenceNumber, 3, 0);
            this.tlpDeclarationSummary.Controls.Add(this.lblTotalRevenue, 4, 4);
            this.tlpDeclarationSummary.Location = new System.Drawing.Point(3, 25);
            this.tlpDeclarationSummary.Name = "tlpDeclarationSummary";
            this.tlpDeclarationSummary.RowCount = 5;
            this.tlpDeclarationSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpDeclarationSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpDeclarationSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpDeclarationSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpDeclarationSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpDeclarationSummary.Size = new System.Drawing.Size(666, 110);
            this.tlpDeclarationSummary.TabIndex = 8;
            this.tlpDeclarationSummary.DoubleClick += new System.EventHandler(this.OnControlDoubleClick);
            // 
            // lblDuty
            // 
            this.lblDuty.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDuty.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblDuty.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblDuty.Location = new System.Drawing.Point(558, 33);
            this.lblDuty.Name = "lblDuty";
            this.lblDuty.Size = new System.Drawing.Size(27, 13);
            this.lblDuty.TabIndex = 48;
            this.lblDuty.Text = "Duty:";
            this.lblDuty.DoubleClick += new System.EventHandler(this.OnControlDoubleClick);
            // 
            // lblVat
            // 
            this.lblVat.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblVat.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblVat.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblVat.Location = new System.Drawing.Point(562, 53);
            this.lblVat.Name = "lblVat";
            this.lblVat.Size = new System.Drawing.Size(23, 13);
            this.lblVat.TabIndex = 49;
            this.lblVat.Text = "VAT:";
            this.lblVat.DoubleClick += new System.EventHandler(this.OnControlDoubleClick);
            // 
            // dblDuty
            // 
            this.dblDuty.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dblDuty.Location = new System.Drawing.Point(588, 30);
            this.dblDuty.Margin = new System.Windows.Forms.Padding(0);
            this.dblDuty.Name = "dblDuty";
            this.dblDuty.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.dblDuty.Properties.Appearance.Options.UseBackColor = true;
            this.dblDuty.Properties.Appearance.Options.UseTextOptions = true;
            this.dblDuty.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.dblDuty.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblDuty.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblDuty.Properties.ReadOnly = true;
            this.dblDuty.Size = new System.Drawing.Size(78, 18);
            this.dblDuty.TabIndex = 52;
            this.dblDuty.TabStop = false;
            this.dblDuty.DoubleClick += new System.EventHandler(this.OnControlDoubleClick);
            // 
            // dblVat
            // 
            this.dblVat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dblVat.Location = new System.Drawing.Point(588, 50);
            this.dblVat.Margin = new System.Windows.Forms.Padding(0);
            this.dblVat.Name = "dblVat";
            this.dblVat.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.dblVat.Properties.Appearance.Options.UseBackColor = true;
            this.dblVat.Properties.Appearance.Options.UseTextOptions = true;
            this.dblVat.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.dblVat.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblVat.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblVat.Properties.ReadOnly = true;
            this.dblVat.Size = new System.Drawing.Size(78, 18);
            this.dblVat.TabIndex = 53;
            this.dblVat.TabStop = false;
            this.dblVat.DoubleClick += new System.EventHandler(this.OnControlDoubleClick);
            // 
            // lblDeclarationUcr
            // 
            this.lblDeclarationUcr.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDeclarationUcr.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblDeclarationUcr.Location = new System.Drawing.Point(16, 53);
            this.lblDeclarationUcr.Name = "lblDeclarationUcr";
            this.lblDeclarationUcr.Size = new System.Drawing.Size(32, 13);
            this.lblDeclarationUcr.TabIndex = 47;
            this.lblDeclarationUcr.Text = "DUCR:";
            this.lblDeclarationUcr.DoubleClick += new System.EventHandler(this.OnControlDoubleClick);
            // 
            // dblDeclarationUcr
            // 
            this.dblDeclarationUcr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dblDeclarationUcr.Location = new System.Drawing.Point(51, 50);
            this.dblDeclarationUcr.Margin = new System.Windows.Forms.Padding(0);
            this.dblDeclarationUcr.Name = "dblDeclarationUcr";
            this.dblDeclarationUcr.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.dblDeclarationUcr.Properties.Appearance.Options.UseBackColor = true;
            this.dblDeclarationUcr.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblDeclarationUcr.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblDeclarationUcr.Properties.ReadOnly = true;
            this.dblDeclarationUcr.Size = new System.Drawing.Size(302, 18);
            this.dblDeclarationUcr.TabIndex = 51;
            this.dblDeclarationUcr.TabStop = false;
            this.dblDeclarationUcr.DoubleClick += new System.EventHandler(this.OnControlDoubleClick);
            // 
            // lblOther
            // 
            this.lblOther.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblOther.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblOther.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblOther.Location = new System.Drawing.Point(553, 73);
            this.lblOther.Name = "lblOther";
            this.lblOther.Size = new System.Drawing.Size(32, 13);
            this.lblOther.TabIndex = 58;
            this.lblOther.Text = "Other:";
            this.lblOther.DoubleClick += new System.EventHandler(this.OnControlDoubleClick);
            // 
            // dblOther
            // 
            this.dblOther.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dblOther.Location = new System.Drawing.Point(588, 70);
            this.dblOther.Margin = new System.Windows.Forms.Padding(0);
            this.dblOther.Name = "dblOther";
            this.dblOther.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.dblOther.Properties.Appearance.Options.UseBackColor = true;
            this.dblOther.Properties.Appearance.Options.UseTextOptions = true;
            this.dblOther.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.dblOther.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblOther.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblOther.Properties.ReadOnly = true;
            this.dblOther.Size = new System.Drawing.Size(78, 18);
            this.dblOther.TabIndex = 59;
            this.dblOther.TabStop = false;
            this.dblOther.DoubleClick += new System.EventHandler(this.OnControlDoubleClick);
            // 
            // dblTotalRevenue
            // 
            this.dblTotalRevenue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dblTotalRevenue.Location = new System.Drawing.Point(588, 90);
            this.dblTotalRevenue.Margin = new System.Windows.Forms.Padding(0);
            this.dblTotalRevenue.Name = "dblTotalRevenue";
            this.dblTotalRevenue.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.dblTotalRevenue.Properties.Appearance.Options.UseBackColor = true;
            this.dblTotalRevenue.Properties.Appearance.Options.UseTextOptions = true;
            this.dblTotalRevenue.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.dblTotalRevenue.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblTotalRevenue.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblTotalRevenue.Properties.ReadOnly = true;
            this.dblTotalRevenue.Size = new System.Drawing.Size(78, 18);
            this.dblTotalRevenue.TabIndex = 61;
            this.dblTotalRevenue.TabStop = false;
            this.dblTotalRevenue.DoubleClick += new System.EventHandler(this.OnControlDoubleClick);
            // 
            // dblMovementReferenceNumber
            // 
            this.dblMovementReferenceNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dblMovementReferenceNumber.Location = new System.Drawing.Point(51, 0);
            this.dblMovementReferenceNumber.Margin = new System.Windows.Forms.Padding(0);
            this.dblMovementReferenceNumber.Name = "dblMovementReferenceNumber";
            this.dblMovementReferenceNumber.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.dblMovementReferenceNumber.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.dblMovementReferenceNumber.Properties.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.dblMovementReferenceNumber.Properties.Appearance.Options.UseBackColor = true;
            this.dblMovementReferenceNumber.Properties.Appearance.Options.UseFont = true;
            this.dblMovementReferenceNumber.Properties.Appearance.Options.UseForeColor = true;
            this.dblMovementReferenceNumber.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblMovementReferenceNumber.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblMovementReferenceNumber.Properties.ReadOnly = true;
            this.dblMovementReferenceNumber.Size = new System.Drawing.Size(302, 28);
            this.dblMovementReferenceNumber.TabIndex = 45;
            this.dblMovementReferenceNumber.TabStop = false;
            this.dblMovementReferenceNumber.DoubleClick += new System.EventHandler(this.OnControlDoubleClick);
            // 
            // labelControl3
            // 
            this.labelControl3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelControl3.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.labelControl3.Location = new System.Drawing.Point(22, 8);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(26, 13);
            this.labelControl3.TabIndex = 62;
            this.labelControl3.Text = "MRN:";
            this.labelControl3.DoubleClick += new System.EventHandler(this.OnControlDoubleClick);
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblStatus.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblStatus.Location = new System.Drawing.Point(13, 33);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(35, 13);
            this.lblStatus.TabIndex = 56;
            this.lblStatus.Text = "Status:";
            this.lblStatus.DoubleClick += new System.EventHandler(this.OnControlDoubleClick);
            // 
            // dblDeclarationState
            // 
            this.dblDeclarationState.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dblDeclarationState.Location = new System.Drawing.Point(51, 30);
            this.dblDeclarationState.Margin = new System.Windows.Forms.Padding(0);
            this.dblDeclarationState.Name = "dblDeclarationState";
            this.dblDeclarationState.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.dblDeclarationState.Properties.Appearance.Options.UseBackColor = true;
            this.dblDeclarationState.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblDeclarationState.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblDeclarationState.Properties.ReadOnly = true;
            this.dblDeclarationState.Size = new System.Drawing.Size(302, 18);
            this.dblDeclarationState.TabIndex = 57;
            this.dblDeclarationState.TabStop = false;
            this.dblDeclarationState.DoubleClick += new System.EventHandler(this.OnControlDoubleClick);
            // 
            // lblType
            // 
            this.lblType.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblType.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblType.Location = new System.Drawing.Point(20, 73);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(28, 13);
            this.lblType.TabIndex = 42;
            this.lblType.Text = "Type:";
            this.lblType.DoubleClick += new System.EventHandler(this.OnControlDoubleClick);
            // 
            // dblType
            // 
            this.tlpDeclarationSummary.SetColumnSpan(this.dblType, 4);
            this.dblType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dblType.Location = new System.Drawing.Point(51, 70);
            this.dblType.Margin = new System.Windows.Forms.Padding(0);
            this.dblType.Name = "dblType";
            this.dblType.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.dblType.Properties.Appearance.Options.UseBackColor = true;
            this.dblType.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblType.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblType.Properties.ReadOnly = true;
            this.dblType.Size = new System.Drawing.Size(450, 18);
            this.dblType.TabIndex = 43;
            this.dblType.TabStop = false;
            this.dblType.DoubleClick += new System.EventHandler(this.OnControlDoubleClick);
            // 
            // lblDan
            // 
            this.lblDan.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDan.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblDan.Location = new System.Drawing.Point(388, 93);
            this.lblDan.Name = "lblDan";
            this.lblDan.Size = new System.Drawing.Size(25, 13);
            this.lblDan.TabIndex = 54;
            this.lblDan.Text = "DAN:";
            this.lblDan.DoubleClick += new System.EventHandler(this.OnControlDoubleClick);
            // 
            // dblDan
            // 
            this.dblDan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dblDan.Location = new System.Drawing.Point(416, 90);
            this.dblDan.Margin = new System.Windows.Forms.Padding(0);
            this.dblDan.Name = "dblDan";
            this.dblDan.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.dblDan.Properties.Appearance.Options.UseBackColor = true;
            this.dblDan.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblDan.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblDan.Properties.ReadOnly = true;
            this.dblDan.Size = new System.Drawing.Size(77, 18);
            this.dblDan.TabIndex = 55;
            this.dblDan.TabStop = false;
            this.dblDan.DoubleClick += new System.EventHandler(this.OnControlDoubleClick);
            // 
            // lblLocalReferenceNumber
            // 
            this.lblLocalReferenceNumber.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblLocalReferenceNumber.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblLocalReferenceNumber.Location = new System.Drawing.Point(390, 8);
            this.lblLocalReferenceNumber.Name = "lblLocalReferenceNumber";
            this.lblLocalReferenceNumber.Size = new System.Drawing.Size(23, 13);
            this.lblLocalReferenceNumber.TabIndex = 63;
            this.lblLocalReferenceNumber.Text = "LRN:";
            this.lblLocalReferenceNumber.DoubleClick += new System.EventHandler(this.OnControlDoubleClick);
            // 
            // dblLocalReferenceNumber
            // 
            this.tlpDeclarationSummary.SetColumnSpan(this.dblLocalReferenceNumber, 4);
            this.dblLocalReferenceNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dblLocalReferenceNumber.Location = new System.Drawing.Point(416, 0);
            this.dblLocalReferenceNumber.Margin = new System.Windows.Forms.Padding(0);
            this.dblLocalReferenceNumber.Name = "dblLocalReferenceNumber";
            this.dblLocalReferenceNumber.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(236)))), ((int)(((byte)(239)))));
            this.dblLocalReferenceNumber.Properties.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.dblLocalReferenceNumber.Properties.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.dblLocalReferenceNumber.Properties.Appearance.Options.UseBackColor = true;
            this.dblLocalReferenceNumber.Properties.Appearance.Options.UseFont = true;
            this.dblLocalReferenceNumber.Properties.Appearance.Options.UseForeColor = true;
            this.dblLocalReferenceNumber.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.dblLocalReferenceNumber.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.dblLocalReferenceNumber.Properties.ReadOnly = true;
            this.dblLocalReferenceNumber.Size = new System.Drawing.Size(250, 28);
            this.dblLocalReferenceNumber.TabIndex = 64;
            this.dblLocalReferenceNumber.TabStop = false;
            this.dblLocalReferenceNumber.DoubleClick += new System.EventHandler(this.OnControlDoubleClick);
            // 
            // lblTotalRevenue
            // 
            this.lblTotalRevenue.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTotalRevenue.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.tlpDeclarationSummary.SetColumnSpan(this.lblTotalRevenue, 2);
            this.lblTotalRevenue.Location = new System.Drawing.Point(511, 93);
            this.lblTotalRevenue.Name = "lblTotalRevenue";
            this.lblTotalRevenue.Size = new System.Drawing.Size(74, 13);
            this.lblTotalRevenue.TabIndex = 60;
            this.lblTotalRevenue.Text = "Total Revenue:";
            this.lblTotalRevenue.DoubleClick += new System.EventHandler(this.OnControlDoubleClick);
            // 
            // CdsDeclarationSummaryView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.tlpDeclarationSummary);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "CdsDeclarationSummaryView";
            this.Size = new System.Drawing.Size(730, 141);
            this.CloseButtonClicked += new System.EventHandler(this.OnCloseButtonClicked);
            this.DoubleClick += new System.EventHandler(this.OnControlDoubleClick);
            this.Controls.SetChildIndex(this.barDockControlTop, 0);
            this.Controls.SetChildIndex(this.barDockControlBottom, 0);
            this.Controls.SetChildIndex(this.barDockControlRight, 0);
            this.Controls.SetChildIndex(this.barDockControlLeft, 0);
            this.Controls.SetChildIndex(this.pbTaskComplete, 0);
            this.Controls.SetChildIndex(this.tlpDeclarationSummary, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pbTaskComplete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mnuContextMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bmContextMenu)).EndInit();
            this.tlpDeclarationSummary.ResumeLayout(false);
            this.tlpDeclarationSummary.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dblDuty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblVat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblDeclarationUcr.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblOther.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblTotalRevenue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblMovementReferenceNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblDeclarationState.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblDan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dblLocalReferenceNumber.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
