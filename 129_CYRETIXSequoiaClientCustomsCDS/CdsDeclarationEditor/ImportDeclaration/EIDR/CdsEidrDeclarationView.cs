/*
 * A WinForms user control that edits the header fields of a declaration. It data-binds its editors
 * to a CdsDeclarationViewObject and to that object's items binding source, and forwards lookups
 * and label clicks to commands on a presenter. The presenter calls SetPresenter first and then
 * SetBindingSource, which clears old bindings and command binders before binding afresh, so it can
 * be called again for another view object. Child views from the presenter are either hosted in
 * designer panels or laid over six hidden placeholder panels as expandable lists, and expanding
 * one list collapses the others. Handlers cut combo texts to their leading characters, turn blank
 * entries into null and open popups on the Down key; Teardown undoes the bindings and list
 * subscriptions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.GoodsLocationControl;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms.ExpandableListControllerView;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ImportDeclaration.EIDR
{
    /// <summary>
    /// Serves as the header view for the presenter behind ICdsEidrDeclarationHeaderPresenter. The
    /// layout comes from InitializeComponent, while data and commands arrive later through the
    /// interface methods below.
    /// </summary>
    public class CdsEidrDeclarationView : BaseAsynchronousDataView, ICdsEidrDeclarationHeaderView
    {
        /// <summary>
        /// Set only by SetPresenter. BindSimpleControls, BindButtonEdits and every click and
        /// Validating handler read commands from it, so it must be set before SetBindingSource runs
        /// or before any of those events fire.
        /// </summary>
        private ICdsEidrDeclarationHeaderPresenter m_Presenter;

        /// <summary>
        /// The view object that most bindings and all combo and lookup item lists are taken from.
        /// It is replaced on each SetBindingSource call.
        /// </summary>
        private CdsDeclarationViewObject m_ViewObject;

        /// <summary>
        /// Holds viewObject.DeclarationItemsBindingSource, so gross mass binds to the current item
        /// of that source rather than to the view object.
        /// </summary>
        private BindingSource m_BindingSource;

        /// <summary>
        /// Each of these six list views stays null until its Set...Control method runs. Teardown
        /// null-checks them for that reason, while OnExpandingListExpanded expects all six to be
        /// present.
        /// </summary>
        private IExpandableListControllerView m_PackagesView;
        private IExpandableListControllerView m_ContainersView;
        private IExpandableListControllerView m_PreviousDocumentListView;
        private IExpandableListControllerView m_DocumentsCertificatesAuthorisationListView;
        private IExpandableListControllerView m_AuthorisationHoldersView;
        private IExpandableListControllerView m_AdditionalInformationListView;

        /// <summary>
        /// Builds only the designer layout. No presenter, bindings or hosted child views exist
        /// until the interface methods are called.
        /// </summary>
        public CdsEidrDeclarationView()
        {
            this.InitializeComponent();
        }

        #region Methods

        /// <summary>
        /// Binds every editor to the given view object. Unbinding comes first because
        /// ControlBindingsCollection.Add throws ArgumentException when a control already has a
        /// binding for "EditValue". Without that step, a second call would fail, and command
        /// binders would be attached twice.
        /// </summary>
        public void SetBindingSource(CdsDeclarationViewObject viewObject)
        {
            // Both mass fields end up on the same source: gross mass binds through this field, and
            // net mass binds through viewObject.DeclarationItemsBindingSource directly.
            this.m_BindingSource = viewObject.DeclarationItemsBindingSource;
            this.m_ViewObject = viewObject;

            this.UnbindCommandBinders();

            this.UnbindControls();

            // From this point on, the presenter's commands are read. A null m_Presenter throws
            // NullReferenceException here.
            this.BindSimpleControls();

            this.BindButtonEdits();

            this.BindComboBox();

            this.BindLookupEdit();

            // Runs after binding, so the two transport combos get their runtime regex masks
            // whatever the designer set.
            this.SetCustomMasks();
        }

        /// <summary>
        /// Clears exactly the sixteen controls that the Bind... methods add bindings to. Any new
        /// binding added there must also be cleared here, or a later SetBindingSource call will
        /// throw.
        /// </summary>
        private void UnbindControls()
        {
            this.bePersonPresentingEori.DataBindings.Clear();
            this.beRepresentativeEori.DataBindings.Clear();
            this.cboBadge.DataBindings.Clear();
            this.cboDeclarationType.DataBindings.Clear();
            this.txtTraderReference.DataBindings.Clear();
            this.txtGrossMass.DataBindings.Clear();
            this.txtNetMass.DataBindings.Clear();
            this.cboTransportModeAtBorder.DataBindings.Clear();
            this.txtTransportOnArrivalId.DataBindings.Clear();
            this.cboTransportOnArrivalType.DataBindings.Clear();
            this.cboRepresentativeStatus.DataBindings.Clear();
            this.beImporterEori.DataBindings.Clear();
            this.bePresentationOffice.DataBindings.Clear();
            this.beSupervisingOffice.DataBindings.Clear();
            this.beWarehouse.DataBindings.Clear();
            this.lueSites.DataBindings.Clear();
        }

        /// <summary>
        /// Binds the four free-text editors and wires the procedure-code expand button to the
        /// presenter.
        /// </summary>
        private void BindSimpleControls()
        {
            // This overload has formatting off and the default OnValidation update mode, so the
            // trader reference is written back only when the box validates.
            this.txtTraderReference.DataBindings.Add("EditValue",
                                                     this.m_ViewObject,
                                                     "TraderReference");
            // With formatting enabled, the binding converts the typed text to the property's type.
            // OnTextboxValidating, wired in InitializeComponent, turns an emptied mass box into
            // null, so the source receives null rather than an empty string.
            this.txtGrossMass.DataBindings.Add("EditValue",
                                               this.m_BindingSource,
                                               "GrossMass",
                                               true,
                                               DataSourceUpdateMode.OnValidation);
            this.txtNetMass.DataBindings.Add("EditValue",
                                             this.m_ViewObject.DeclarationItemsBindingSource,
                                             "NetMass",
                                             true,
                                             DataSourceUpdateMode.OnValidation);
            this.txtTransportOnArrivalId.DataBindings.Add("EditValue",
                                                          this.m_ViewObject,
                                                          "TransportIdentityOnArrival",
                                                          true,
                                                          DataSourceUpdateMode.OnValidation);

            // Clicking the expand button runs ToggleCpcProcedureCodesCommand. UnbindCommandBinders
            // removes this binder again.
            SimpleButtonClickCommandBinder.Bind(this.m_Presenter.ToggleCpcProcedureCodesCommand, this.btnExpandCpcProcedures);
        }

        /// <summary>
        /// Each of the five combos gets a binding on EditValue and an item list of display strings.
        /// Declaration type and representation have formatting off, and representation writes only
        /// on validation. The other combos write on every property change, which is when
        /// OnComboBoxSelectedChanged has already cut the text down.
        /// </summary>
        private void BindComboBox()
        {
            /* declaration type */
            this.cboDeclarationType.DataBindings.Add("EditValue",
                                                     this.m_ViewObject,
                                                     "SelectedDeclarationType",
                                                     false,
                                                     DataSourceUpdateMode.OnPropertyChanged);
            // The combo shows display strings only, so the bound property receives whatever string
            // ends up in EditValue. For declaration type, that is the text as cut to its first
            // three characters by OnDeclarationTypeChanged.
            this.SetupComboBoxEdit(this.cboDeclarationType,
                                   this.m_ViewObject.AvailableDeclarationTypes.Select(x => x.DeclarationTypeDisplayValue));

            /* repr status */
            this.cboRepresentativeStatus.DataBindings.Add("EditValue",
                                                          this.m_ViewObject,
                                                          "SelectedRepresentation",
                                                          false,
                                                          DataSourceUpdateMode.OnValidation);
            this.SetupComboBoxEdit(this.cboRepresentativeStatus,
                                   this.m_ViewObject.AvailableRepresentations.Select(
                                       x => x.RepresentationDisplayValue));

            /* transport type on arrival */
            this.cboTransportOnArrivalType.DataBindings.Add("EditValue",
                                                            this.m_ViewObject,
                                                            "TransportTypeOnArrival",
                                                            true,
                                                            DataSourceUpdateMode.OnPropertyChanged);
            this.SetupComboBoxEdit(this.cboTransportOnArrivalType,
                                   this.m_ViewObject.AvailableTransportTypes.Select(
                                       x => x.TransportTypeDisplayValue));

            /* transport mode at border */
            this.cboTransportModeAtBorder.DataBindings.Add("EditValue",
                                                           this.m_ViewObject,
                                                           "BorderTransportMode",
                                                           true,
                                                           DataSourceUpdateMode.OnPropertyChanged);
            this.SetupComboBoxEdit(this.cboTransportModeAtBorder,
                                   this.m_ViewObject.AvailableTransportModes.Select(
                                       x => x.TransportModeDisplayValue));

            /* badge */
            this.cboBadge.DataBindings.Add("EditValue",
                                           this.m_ViewObject,
                                           "BadgeCode",
                                           true,
                                           DataSourceUpdateMode.OnPropertyChanged);
            this.SetupComboBoxEdit(this.cboBadge,
                                   this.m_ViewObject.AvailableBadgeCodes.Select(x => x.BadgeDisplayValue));
        }

        /// <summary>
        /// Each of the three party editors (person presenting, importer, representative) is wired
        /// twice to the same presenter command: once by the key-press binder and once by the
        /// button-click binder, each passing the current text with the flag true. The matching
        /// Validating handlers below run the same command with the flag false.
        /// </summary>
        private void BindButtonEdits()
        {
            /* person presenting */
            this.bePersonPresentingEori.DataBindings.Add("EditValue",
                                                         this.m_ViewObject,
                                                         "PersonPresentingDisplayValue",
                                                         false,
                                                         DataSourceUpdateMode.OnPropertyChanged);

            ButtonEditLookupKeyPressCommandBinder.Bind<LookupPersonPresentingArgs>(
                this.m_Presenter.LookupPersonPresentingCommand,
                this.bePersonPresentingEori,
                x => new LookupPersonPresentingArgs(this.bePersonPresentingEori.Text, true));

            ButtonEditButtonClickedCommandBinder.Bind<LookupPersonPresentingArgs>(this.m_Presenter.LookupPersonPresentingCommand, this.bePersonPresentingEori, x => new LookupPersonPresentingArgs(this.bePersonPresentingEori.Text, true));

            /*importer */
            this.beImporterEori.DataBindings.Add("EditValue",
                                                 this.m_ViewObject,
                                                 "ImporterDisplayValue",
                                                 false,
                                                 DataSourceUpdateMode.OnPropertyChanged);

            ButtonEditLookupKeyPressCommandBinder.Bind<LookupImporterArgs>(
                this.m_Presenter.LookupImporterCommand,
                this.beImporterEori,
                x => new LookupImporterArgs(this.beImporterEori.Text, true));

            ButtonEditButtonClickedCommandBinder.Bind<LookupImporterArgs>(this.m_Presenter.LookupImporterCommand,
                                                                          this.beImporterEori,
                                                                          x => new LookupImporterArgs(this.beImporterEori.Text, true));

            /* representative */
            this.beRepresentativeEori.DataBindings.Add("EditValue",
                                                       this.m_ViewObject,
                                                       "RepresentativeDisplayValue",
                                                       false,
                                                       DataSourceUpdateMode.OnPropertyChanged);
            ButtonEditLookupKeyPressCommandBinder.Bind<LookupRepresentativeArgs>(
                this.m_Presenter.LookupRepresentativeCommand,
                this.beRepresentativeEori,
                x => new LookupRepresentativeArgs(this.beRepresentativeEori.Text, true));
            ButtonEditButtonClickedCommandBinder.Bind<LookupRepresentativeArgs>(this.m_Presenter.LookupRepresentativeCommand,
                                                                                this.beRepresentativeEori,
                                                                                x => new LookupRepresentativeArgs(
                                                                                    this.beRepresentativeEori.Text, true));

            /* supervising office */
            this.beSupervisingOffice.DataBindings.Add("EditValue",
                                                      this.m_ViewObject,
                                                      "SupervisingOffice",
                                                      true,
                                                      DataSourceUpdateMode.OnValidation);
            ButtonEditButtonClickedCommandBinder.Bind<string>(this.m_Presenter.LookupSupervisingOfficeCommand,
                                                              this.beSupervisingOffice,
                                                              x => this.beSupervisingOffice.Text);
            ButtonEditLookupKeyPressCommandBinder.Bind<string>(this.m_Presenter.LookupSupervisingOfficeCommand,
                                                               this.beSupervisingOffice,
                                                               x => this.beSupervisingOffice.Text);

            /* presentation office */
            this.bePresentationOffice.DataBindings.Add("EditValue",
                                                       this.m_ViewObject,
                                                       "PresentationOffice",
                                                       true,
                                                       DataSourceUpdateMode.OnValidation);
            ButtonEditButtonClickedCommandBinder.Bind<string>(this.m_Presenter.LookupPresentationOfficeCommand,
                                                              this.bePresentationOffice,
                                                              x => this.bePresentationOffice.Text);
            ButtonEditLookupKeyPressCommandBinder.Bind<string>(this.m_Presenter.LookupPresentationOfficeCommand,
                                                               this.bePresentationOffice,
                                                               x => this.bePresentationOffice.Text);
            /* warehouse */
            this.beWarehouse.DataBindings.Add("EditValue",
                                              this.m_ViewObject,
                                              "WarehouseIdentity",
                                              true,
                                              DataSourceUpdateMode.OnValidation);
            // The warehouse identity editor is a separate binding from lueSites, which binds the
            // chosen site through SelectedWarehouseSite.
            ButtonEditButtonClickedCommandBinder.Bind<string>(this.m_Presenter.WarehouseLookupCommand,
                                                              this.beWarehouse,
                                                              x => this.beWarehouse.Text);
            ButtonEditLookupKeyPressCommandBinder.Bind<string>(this.m_Presenter.WarehouseLookupCommand,
                                                               this.beWarehouse,
                                                               x => this.beWarehouse.Text);
        }

        /// <summary>
        /// Binds lueSites to SelectedWarehouseSite, writing on each change, and fills its dropdown
        /// from AvailableWarehouseSites with one column.
        /// </summary>
        private void BindLookupEdit()
        {
            /* warehouse */
            this.lueSites.DataBindings.Add("EditValue", this.m_ViewObject,
                                           "SelectedWarehouseSite", false,
                                           DataSourceUpdateMode.OnPropertyChanged);

            this.SetupLookupEdit(this.lueSites, this.m_ViewObject.AvailableWarehouseSites,
                                 "WarehouseSiteDisplayValue", "Warehouse Site");
        }

        /// <summary>
        /// The border-mode combo accepts exactly one digit; for example, "4" passes and "42" is
        /// refused. The arrival-type combo accepts zero to two digits with no placeholders, and
        /// IgnoreMaskBlank lets it stay empty, so "12" passes and "123" does not.
        /// </summary>
        private void SetCustomMasks()
        {
            this.cboTransportModeAtBorder.Properties.Mask.MaskType = MaskType.RegEx;
            this.cboTransportModeAtBorder.Properties.Mask.EditMask = "([0-9]{1})";

            this.cboTransportOnArrivalType.Properties.Mask.MaskType = MaskType.RegEx;
            this.cboTransportOnArrivalType.Properties.Mask.ShowPlaceHolders = false;
            this.cboTransportOnArrivalType.Properties.Mask.IgnoreMaskBlank = true;
            this.cboTransportOnArrivalType.Properties.Mask.EditMask = "([0-9]{0,2})";
        }

        /// <summary>
        /// Assigns the items and adds one visible column that shows displayPropertyName under the
        /// given caption. The column is appended each time this runs.
        /// </summary>
        private void SetupLookupEdit(LookUpEdit lookUpEdit, object dataSource, string displayPropertyName,
                                     string lookupColumnCaption)
        {
            lookUpEdit.Properties.DataSource = dataSource;
            lookUpEdit.Properties.Columns.Add(new LookUpColumnInfo(displayPropertyName, lookupColumnCaption));
        }

        /// <summary>
        /// Clears the list before adding, so repeated binding does not duplicate entries. An empty
        /// sequence leaves the dropdown empty.
        /// </summary>
        private void SetupComboBoxEdit(ComboBoxEdit comboBoxEdit, IEnumerable<string> availableItems)
        {
            comboBoxEdit.Properties.Items.Clear();
            foreach (var item in availableItems)
            {
                comboBoxEdit.Properties.Items.Add(item);
            }
        }

        /// <summary>
        /// Mirrors every binder attached in BindSimpleControls and BindButtonEdits. Both
        /// SetBindingSource and Teardown call it, so any new binder needs a matching Unbind here.
        /// </summary>
        private void UnbindCommandBinders()
        {
            ButtonEditLookupKeyPressCommandBinder.Unbind(this.bePersonPresentingEori);
            ButtonEditButtonClickedCommandBinder.Unbind(this.bePersonPresentingEori);
            ButtonEditLookupKeyPressCommandBinder.Unbind(this.beRepresentativeEori);
            ButtonEditButtonClickedCommandBinder.Unbind(this.beRepresentativeEori);
            ButtonEditLookupKeyPressCommandBinder.Unbind(this.beImporterEori);
            ButtonEditButtonClickedCommandBinder.Unbind(this.beImporterEori);
            SimpleButtonClickCommandBinder.Unbind(this.btnExpandCpcProcedures);
            ButtonEditButtonClickedCommandBinder.Unbind(this.beSupervisingOffice);
            ButtonEditLookupKeyPressCommandBinder.Unbind(this.beSupervisingOffice);
            ButtonEditButtonClickedCommandBinder.Unbind(this.bePresentationOffice);
            ButtonEditLookupKeyPressCommandBinder.Unbind(this.bePresentationOffice);
            ButtonEditButtonClickedCommandBinder.Unbind(this.beWarehouse);
            ButtonEditLookupKeyPressCommandBinder.Unbind(this.beWarehouse);
        }

        #endregion

        #region ICdsEidrDeclarationView Members

        public void SetPresenter(ICdsEidrDeclarationHeaderPresenter presenter)
        {
            this.m_Presenter = presenter;
        }

        /// <summary>
        /// The direct cast throws InvalidCastException when the argument is not an
        /// IGoodsLocationView.
        /// </summary>
        public void SetGoodsLocationControl(object control)
        {
            this.edcGoodsLocation.SetHostedControl((IGoodsLocationView)control);
        }

        public void SetProcedureCodeControl(object control)
        {
            // A non-Control argument is ignored and leaves any existing content in place.
            var view = control as Control;

            if (view == null)
            {
                return;
            }

            // Replaces whatever the panel held before. Dock is set after Add so the new view fills
            // the nine-column, two-row panel.
            this.pnlProcedureCode.Controls.Clear();
            this.pnlProcedureCode.Controls.Add(view);
            view.Dock = DockStyle.Fill;
        }

        public void SetProcedureAdditionalCodeControl(object control)
        {
            // A direct cast, so unlike SetProcedureCodeControl a non-Control argument throws
            // InvalidCastException.
            var view = (Control)control;

            //Needs to be changed if the layout for this section is updated
            int xPos = this.btnExpandCpcProcedures.Location.X;
            // With the designer positions (button at 494,5 inside tableLayoutPanel2 at 6,189),
            // xPos is 494 and yPos is 5 + 189 - 180 = 14. The button's X is used without the
            // panel's offset of 6.
            int yPos = this.btnExpandCpcProcedures.Location.Y + this.tableLayoutPanel2.Location.Y - 180;
            view.Location = new Point(xPos, yPos);
            // Starts 250 wide and zero high, anchored top-left and out of the tab order.
            view.Size = new Size(250, 0);
            view.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            view.TabStop = false;

            // Added to this control itself rather than to tableLayoutPanel2, so the coordinates
            // above are relative to the view.
            Controls.Add(view);
        }

        /// <summary>
        /// The same steps are used for all six lists. The hidden placeholder panel supplies only
        /// position and size, so the collapsed height is its 27 pixels; packages expand to 150, and
        /// the other five lists to 200.
        /// </summary>
        public void SetPackagesListControl(IExpandableListControllerView packagesListView)
        {
            this.m_PackagesView = packagesListView;

            this.m_PackagesView.CollapsedHeight = this.pnlPackageGridPlaceHolder.Size.Height;
            this.m_PackagesView.ExpandedHeight = 150;
            // Shares one handler with the other lists so only one stays expanded. Teardown removes
            // this subscription.
            this.m_PackagesView.ControlExpanded += this.OnExpandingListExpanded;

            var view = (Control)this.m_PackagesView;

            view.Location = this.pnlPackageGridPlaceHolder.Location;
            view.Size = this.pnlPackageGridPlaceHolder.Size;
            // Tab indexes 30 to 80 place the six lists after the designer's top-level controls,
            // whose indexes run 0 to 9, in the order packages, containers, previous documents,
            // documents, holders and additional information.
            view.TabIndex = 30;

            this.Controls.Add(view);
            // Moves the list to the top of the z-order, so that when it expands it draws over the
            // placeholder and neighbouring controls.
            view.BringToFront();
        }

        public void SetContainerListControl(IExpandableListControllerView containerListView)
        {
            this.m_ContainersView = containerListView;

            this.m_ContainersView.CollapsedHeight = this.pnlContainersGridPlaceHolder.Size.Height;
            this.m_ContainersView.ExpandedHeight = 200;
            this.m_ContainersView.ControlExpanded += this.OnExpandingListExpanded;

            var view = (Control)this.m_ContainersView;

            view.Location = this.pnlContainersGridPlaceHolder.Location;
            view.Size = this.pnlContainersGridPlaceHolder.Size;
            view.TabIndex = 40;

            this.Controls.Add(view);
            view.BringToFront();
        }

        public void SetPreviousDocumentListControl(IExpandableListControllerView previousDocumentListView)
        {
            this.m_PreviousDocumentListView = previousDocumentListView;

            this.m_PreviousDocumentListView.CollapsedHeight = this.pnlPreviousDocumentGridPlaceHolder.Size.Height;
            this.m_PreviousDocumentListView.ExpandedHeight = 200;
            this.m_PreviousDocumentListView.ControlExpanded += this.OnExpandingListExpanded;

            var view = (Control)this.m_PreviousDocumentListView;

            view.Location = this.pnlPreviousDocumentGridPlaceHolder.Location;
            view.Size = this.pnlPreviousDocumentGridPlaceHolder.Size;
            view.TabIndex = 50;

            this.Controls.Add(view);
            view.BringToFront();
        }

        public void SetDocumentCertificateAuthorisationReferenceListControl(IExpandableListControllerView documentCertificateAuthorisationReferenceListView)
        {
            this.m_DocumentsCertificatesAuthorisationListView = documentCertificateAuthorisationReferenceListView;

            this.m_DocumentsCertificatesAuthorisationListView.CollapsedHeight = this.pnlDocumentsCertificatesAuthorisationsGridPlaceHolder.Size.Height;
            this.m_DocumentsCertificatesAuthorisationListView.ExpandedHeight = 200;
            // This is the only list given an expanded width and ExpandLeft. The other lists keep
            // the defaults of IExpandableListControllerView.
            this.m_DocumentsCertificatesAuthorisationListView.ExpandedWidth = 200;
            this.m_DocumentsCertificatesAuthorisationListView.ExpandLeft = true;
            this.m_DocumentsCertificatesAuthorisationListView.ControlExpanded += this.OnExpandingListExpanded;

            var view = (Control)this.m_DocumentsCertificatesAuthorisationListView;

            view.Location = this.pnlDocumentsCertificatesAuthorisationsGridPlaceHolder.Location;
            view.Size = this.pnlDocumentsCertificatesAuthorisationsGridPlaceHolder.Size;
            view.TabIndex = 60;

            this.Controls.Add(view);
            view.BringToFront();
        }

        public void SetAuthorisationHolderGrid(IExpandableListControllerView authorisationHoldersView)
        {
            this.m_AuthorisationHoldersView = authorisationHoldersView;

            this.m_AuthorisationHoldersView.CollapsedHeight = this.pnlAuthorisationHolderGridPlaceHolder.Size.Height;
            this.m_AuthorisationHoldersView.ExpandedHeight = 200;
            this.m_AuthorisationHoldersView.ControlExpanded += this.OnExpandingListExpanded;

            var view = (Control)this.m_AuthorisationHoldersView;

            view.Location = this.pnlAuthorisationHolderGridPlaceHolder.Location;
            view.Size = this.pnlAuthorisationHolderGridPlaceHolder.Size;
            view.TabIndex = 70;

            this.Controls.Add(view);
            view.BringToFront();
        }

        public void SetAdditionalInformationListControl(IExpandableListControllerView additionInformationView)
        {
            this.m_AdditionalInformationListView = additionInformationView;

            this.m_AdditionalInformationListView.CollapsedHeight = this.pnlAdditionalInformationGridPlaceHolder.Size.Height;
            this.m_AdditionalInformationListView.ExpandedHeight = 200;
            this.m_AdditionalInformationListView.ControlExpanded += this.OnExpandingListExpanded;

            var view = (Control)this.m_AdditionalInformationListView;

            view.Location = this.pnlAdditionalInformationGridPlaceHolder.Location;
            view.Size = this.pnlAdditionalInformationGridPlaceHolder.Size;
            view.TabIndex = 80;

            this.Controls.Add(view);
            view.BringToFront();
        }

        /// <summary>
        /// Unbinds before detaching the list handlers. Each list is null-checked because its
        /// Set...Control call may never have happened.
        /// </summary>
        public void Teardown()
        {
            this.UnbindControls();
            this.UnbindCommandBinders();

            if (this.m_PreviousDocumentListView != null)
            {
                this.m_PreviousDocumentListView.ControlExpanded -= this.OnExpandingListExpanded;
            }

            if (this.m_AdditionalInformationListView != null)
            {
                this.m_AdditionalInformationListView.ControlExpanded -= this.OnExpandingListExpanded;
            }

            if (this.m_DocumentsCertificatesAuthorisationListView != null)
            {
                this.m_DocumentsCertificatesAuthorisationListView.ControlExpanded -= this.OnExpandingListExpanded;
            }

            if (this.m_AuthorisationHoldersView != null)
            {
                this.m_AuthorisationHoldersView.ControlExpanded -= this.OnExpandingListExpanded;
            }

            if (this.m_PackagesView != null)
            {
                this.m_PackagesView.ControlExpanded -= this.OnExpandingListExpanded;
            }

            if (this.m_ContainersView != null)
            {
                this.m_ContainersView.ControlExpanded -= this.OnExpandingListExpanded;
            }
        }

        /// <summary>
        /// Works like an accordion: every list whose reference is not the sender gets
        /// CollapseViewIfExpanded. For example, when packages expands, the other five lists
        /// collapse and packages is left alone. Because each field is dereferenced here, all six
        /// lists must be set before any of them can raise ControlExpanded.
        /// </summary>
        private void OnExpandingListExpanded(object sender, ControlExpandedEventArgs args)
        {
            if (sender != this.m_PreviousDocumentListView)
            {
                this.m_PreviousDocumentListView.CollapseViewIfExpanded();
            }

            if (sender != this.m_AdditionalInformationListView)
            {
                this.m_AdditionalInformationListView.CollapseViewIfExpanded();
            }

            if (sender != this.m_DocumentsCertificatesAuthorisationListView)
            {
                this.m_DocumentsCertificatesAuthorisationListView.CollapseViewIfExpanded();
            }

            if (sender != this.m_AuthorisationHoldersView)
            {
                this.m_AuthorisationHoldersView.CollapseViewIfExpanded();
            }

            if (sender != this.m_ContainersView)
            {
                this.m_ContainersView.CollapseViewIfExpanded();
            }

            if (sender != this.m_PackagesView)
            {
                this.m_PackagesView.CollapseViewIfExpanded();
            }
        }

        /// <summary>
        /// Runs the lookup with the flag false whenever the editor validates. The event is never
        /// cancelled, so focus always moves on.
        /// </summary>
        private void OnEoriValidating(object sender, CancelEventArgs e)
        {
            this.m_Presenter.LookupPersonPresentingCommand.Execute(new LookupPersonPresentingArgs(((ButtonEdit)sender).Text, false));
        }

        /// <summary>
        /// Same validation-time lookup as above, for the representative editor.
        /// </summary>
        private void OnRepresentativeEoriValidating(object sender, CancelEventArgs e)
        {
            this.m_Presenter.LookupRepresentativeCommand.Execute(new LookupRepresentativeArgs(((ButtonEdit)sender).Text, false));
        }

        /// <summary>
        /// Same validation-time lookup, for the importer editor.
        /// </summary>
        private void OnImporterEoriValidating(object sender, CancelEventArgs e)
        {
            this.m_Presenter.LookupImporterCommand.Execute(new LookupImporterArgs(((ButtonEdit)sender).Text, false));
        }

        /// <summary>
        /// Enables or disables the editors found in the view's controls and their nested table
        /// panels. The expand button is not a BaseEdit, which is why it is set separately.
        /// </summary>
        public void ToggleReadOnlyState(bool isEditable)
        {
            this.ToggleControlsReadOnly(Controls, isEditable);

            //Special Control
            this.btnExpandCpcProcedures.Enabled = isEditable;
        }

        /// <summary>
        /// Sets ReadOnly only. Its combo button stays usable, unlike the declaration-type case
        /// below.
        /// </summary>
        public void SetBadgeReadOnly()
        {
            this.cboBadge.Properties.ReadOnly = true;
        }

        /// <summary>
        /// Hides trader reference and goods location; nothing in this control shows them again.
        /// </summary>
        public void SetupTemplateControls()
        {
            this.txtTraderReference.Visible = false;
            this.lblTraderReference.Visible = false;
            this.edcGoodsLocation.Visible = false;
        }

        /// <summary>
        /// ReadOnly alone leaves the Plus and Combo buttons clickable, so each editor button is
        /// also disabled to stop OnComboBoxButtonClicked from clearing the value.
        /// </summary>
        public void SetDeclarationTypeReadOnly()
        {
            this.cboDeclarationType.Properties.ReadOnly = true;

            foreach (EditorButton button in cboDeclarationType.Properties.Buttons)
            {
                button.Enabled = false;
            }
        }

        public void HideWarehouseSiteControls()
        {
            this.lblSite.Visible = false;
            this.lueSites.Visible = false;
        }

        /// <summary>
        /// Replaces label texts with names looked up by each label's Tag, walking all nested
        /// panels.
        /// </summary>
        public void UpdateViewLabelCaptionsToUseDataElements(IDictionary<string, string> dataElementNames)
        {
            this.SetLabelCaptions(Controls, dataElementNames);
        }

        private void SetLabelCaptions(Control.ControlCollection controls, IDictionary<string, string> dataElementNames)
        {
            foreach (Control childControl in controls)
            {
                this.SetLabelCaption(childControl, dataElementNames);
            }
        }

        /// <summary>
        /// TableLayoutPanel derives from Panel, so the Panel test covers both kinds of container.
        /// Both WinForms Label and DevExpress LabelControl are handled. For example, lblNetMass has
        /// Tag "Net-Mass" and gets the mapped name when the dictionary has a non-empty one. lblSite
        /// has no Tag and keeps "Site", and a tagged editor such as txtNetMass is not a label and
        /// is skipped.
        /// </summary>
        private void SetLabelCaption(Control control, IDictionary<string, string> dataElementNames)
        {
            if ((control is TableLayoutPanel) || (control is Panel))
            {
                this.SetLabelCaptions(control.Controls, dataElementNames);
                return;
            }

            var label = control as Label;

            if (label != null)
            {
                string newCaption = this.GetNewLabelCaption(label.Tag as string, dataElementNames);

                if (!string.IsNullOrEmpty(newCaption))
                {
                    label.Text = newCaption;
                }

                return;
            }

            var labelControl = control as LabelControl;

            if (labelControl != null)
            {
                string newCaption = this.GetNewLabelCaption(labelControl.Tag as string, dataElementNames);

                if (!string.IsNullOrEmpty(newCaption))
                {
                    labelControl.Text = newCaption;
                }

                return;
            }
        }

        /// <summary>
        /// Returns null for a null or empty tag or a missing key. The caller then leaves the
        /// caption unchanged, and it does the same for an empty mapped value.
        /// </summary>
        private string GetNewLabelCaption(string controlTag, IDictionary<string, string> dataElementNames)
        {
            if (string.IsNullOrEmpty(controlTag))
            {
                return null;
            }

            string newCaption;
            return dataElementNames.TryGetValue(controlTag, out newCaption) ? newCaption : null;
        }

        private void ToggleControlsReadOnly(Control.ControlCollection controls, bool isEditable)
        {
            foreach (Control childControl in controls)
            {
                this.ToggleControlReadOnly(childControl, isEditable);
            }
        }

        /// <summary>
        /// Recurses only into TableLayoutPanel, so plain Panels such as pnlProcedureCode and the
        /// placeholders are not walked. It toggles Enabled rather than ReadOnly, which also greys
        /// the editor out.
        /// </summary>
        private void ToggleControlReadOnly(Control control, bool isEditable)
        {
            if (control is TableLayoutPanel)
            {
                this.ToggleControlsReadOnly(control.Controls, isEditable);
                return;
            }

            var baseEditControl = control as BaseEdit;

            if (baseEditControl != null)
            {
                baseEditControl.Enabled = (isEditable);
            }
        }

        /// <summary>
        /// Wired to the two transport combos and to cboBadge. An empty text returns early, which
        /// also keeps Substring from being called on it. Badge is excluded by name, so its full
        /// text stays.
        /// </summary>
        private void OnComboBoxSelectedChanged(object sender, EventArgs e)
        {
            var control = sender as ComboBoxEdit;

            if (control == null)
            {
                return;
            }

            if (string.IsNullOrEmpty(control.Text))
            {
                return;
            }

            if (control.Name.Equals("cboBadge", StringComparison.CurrentCultureIgnoreCase))
            {
                return;
            }

            control.Text = SetComboBoxValueToReturn(control);
        }

        /// <summary>
        /// For cboTransportOnArrivalType, text of two or more characters keeps its first two; for
        /// example, "31 abc" becomes "31". Every other combo keeps one character, so "3 abc" on the
        /// border-mode combo becomes "3". A one-character text is returned unchanged.
        /// </summary>
        private static string SetComboBoxValueToReturn(ComboBoxEdit comboBoxEdit)
        {
            return comboBoxEdit.Text.Substring(0,
                                               comboBoxEdit.Name.Equals(
                                                   "cboTransportOnArrivalType",
                                                   StringComparison.
                                                       CurrentCultureIgnoreCase)
                                                   ? comboBoxEdit.Text.Length > 1 ? 2 : 1
                                                   : 1);

        }

        /// <summary>
        /// Turns a blank combo into a null EditValue, so the bound property receives null rather
        /// than an empty string. It is wired to the two transport combos.
        /// </summary>
        private void OnComboBoxValidating(object sender, CancelEventArgs e)
        {
            var comboBoxEdit = sender as ComboBoxEdit;

            if (comboBoxEdit != null && string.IsNullOrEmpty(comboBoxEdit.Text))
            {
                comboBoxEdit.EditValue = null;
            }
        }

        /// <summary>
        /// Only button index 0 reacts. In the designer that is the Plus button; the dropdown is the
        /// Combo button at ActionButtonIndex 1. Clicking it empties the value, and for the
        /// transport combos a blank value later becomes null in OnComboBoxValidating.
        /// </summary>
        private void OnComboBoxButtonClicked(object sender, ButtonPressedEventArgs e)
        {
            if (e.Button.Index != 0)
            {
                return;
            }

            var comboBoxEdit = sender as ComboBoxEdit;

            if (comboBoxEdit != null)
            {
                comboBoxEdit.EditValue = string.Empty;
            }
        }

        /// <summary>
        /// Keeps the first three characters of any selection at least three long; for example, "ABC
        /// xyz" becomes "ABC". Shorter or empty texts are left as they are.
        /// </summary>
        private void OnDeclarationTypeChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.cboDeclarationType.Text) &&
                this.cboDeclarationType.Text.Length >= 3)
            {
                this.cboDeclarationType.Text = this.cboDeclarationType.Text.Substring(0, 3);
            }
        }

        /// <summary>
        /// Wired to both mass boxes. The type test against TextboxCore means other senders are
        /// ignored.
        /// </summary>
        private void OnTextboxValidating(object sender, CancelEventArgs e)
        {
            var textboxCore = sender as CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore;

            if (textboxCore != null && string.IsNullOrEmpty(textboxCore.Text))
            {
                textboxCore.EditValue = null;
            }
        }

        private void OnKeyDown(object sender, KeyEventArgs e)
        {
            ShowPopup(sender, e);
        }

        private void OnKeyUp(object sender, KeyEventArgs e)
        {
            ShowPopup(sender, e);
        }

        /// <summary>
        /// Reacts only to the Down key. The IsPopupOpen checks stop the KeyUp that follows a
        /// KeyDown from reopening a popup that KeyDown has just opened. cboBadge routes both its
        /// KeyDown and KeyUp to OnKeyDown, which gives the same result.
        /// </summary>
        private static void ShowPopup(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down)
            {
                var lookUpEdit = sender as LookUpEdit;
                if (lookUpEdit != null)
                {
                    if (!lookUpEdit.IsPopupOpen)
                    {
                        lookUpEdit.ShowPopup();
                        return;
                    }
                }
            }

            if (e.KeyCode == Keys.Down)
            {
                var comboBoxEdit = sender as ComboBoxEdit;
                if (comboBoxEdit != null)
                {
                    if (!comboBoxEdit.IsPopupOpen)
                    {
                        comboBoxEdit.ShowPopup();
                    }
                }
            }
        }

        /// <summary>
        /// The party labels are styled as links (underlined, blue, hand cursor). Clicking one runs
        /// the matching Show...AccountCommand with a null argument.
        /// </summary>
        private void OnPersonPresentingPartyClick(object sender, EventArgs e)
        {
            this.m_Presenter.ShowPersonPresentingAccountCommand.Execute(null);
        }

        private void OnRerpresentativePartyClick(object sender, EventArgs e)
        {
            this.m_Presenter.ShowRepresentativeAccountCommand.Execute(null);
        }

        private void OnImporterPartyClick(object sender, EventArgs e)
        {
            this.m_Presenter.ShowImporterAccountCommand.Execute(null);
        }
        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit dispose. base.Dispose then
            // disposes the child controls, including the hosted list views added to Controls.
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
            var superToolTip1 = new DevExpress.Utils.SuperToolTip();
            var toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.pnlProcedureCode = new System.Windows.Forms.Panel();
            this.btnExpandCpcProcedures = new DevExpress.XtraEditors.SimpleButton();
            this.lblProcedureCode = new DevExpress.XtraEditors.LabelControl();
            this.lblNetMass = new DevExpress.XtraEditors.LabelControl();
            this.txtNetMass = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblWarehouse = new DevExpress.XtraEditors.LabelControl();
            this.lblSite = new DevExpress.XtraEditors.LabelControl();
            this.lueSites = new DevExpress.XtraEditors.LookUpEdit();
            this.lblSupervisingOffice = new DevExpress.XtraEditors.LabelControl();
            this.beSupervisingOffice = new DevExpress.XtraEditors.ButtonEdit();
            this.bePresentationOffice = new DevExpress.XtraEditors.ButtonEdit();
            this.txtGrossMass = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.beWarehouse = new DevExpress.XtraEditors.ButtonEdit();
            this.lblPresentationOffice = new DevExpress.XtraEditors.LabelControl();
            this.lblGrossMass = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.lblTransportOnArrivalType = new DevExpress.XtraEditors.LabelControl();
            this.cboTransportOnArrivalType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblArrivalTransportTypeId = new DevExpress.XtraEditors.LabelControl();
            this.txtTransportOnArrivalId = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblTransportModeAtBorder = new DevExpress.XtraEditors.LabelControl();
            this.cboTransportModeAtBorder = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboRepresentativeStatus = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblRepresentationStatus = new DevExpress.XtraEditors.LabelControl();
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.beRepresentativeEori = new DevExpress.XtraEditors.ButtonEdit();
            this.lblRepresentative = new DevExpress.XtraEditors.LabelControl();
            this.bePersonPresentingEori = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore();
            this.lblPartyType = new DevExpress.XtraEditors.LabelControl();
            this.txtTraderReference = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
            this.lblTraderReference = new DevExpress.XtraEditors.LabelControl();
            this.lblBadge = new DevExpress.XtraEditors.LabelControl();
            this.cboDeclarationType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblImporter = new DevExpress.XtraEditors.LabelControl();
            this.beImporterEori = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore();
            this.cboBadge = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblDeclarationType = new DevExpress.XtraEditors.LabelControl();
            this.edcGoodsLocation = new CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandingHostControl();
            this.regExMaskProvider = new CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider();
            this.pnlPreviousDocumentGridPlaceHolder = new System.Windows.Forms.Panel();
            this.pnlDocumentsCertificatesAuthorisationsGridPlaceHolder = new System.Windows.Forms.Panel();
            this.pnlAdditionalInformationGridPlaceHolder = new System.Windows.Forms.Panel();
            this.pnlAuthorisationHolderGridPlaceHolder = new System.Windows.Forms.Panel();
            this.pnlPackageGridPlaceHolder = new System.Windows.Forms.Panel();
            this.pnlContainersGridPlaceHolder = new System.Windows.Forms.Panel();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNetMass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueSites.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beSupervisingOffice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bePresentationOffice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGrossMass.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beWarehouse.Properties)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cboTransportOnArrivalType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTransportOnArrivalId.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTransportModeAtBorder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboRepresentativeStatus.Properties)).BeginInit();
            this.tlpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.beRepresentativeEori.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bePersonPresentingEori.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTraderReference.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDeclarationType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beImporterEori.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboBadge.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 11;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 136F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 11F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 54F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 17F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 87F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.Controls.Add(this.pnlProcedureCode, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnExpandCpcProcedures, 10, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblProcedureCode, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblNetMass, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.txtNetMass, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.lblWarehouse, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.lblSite, 6, 3);
            this.tableLayoutPanel2.Controls.Add(this.lueSites, 8, 3);
            this.tableLayoutPanel2.Controls.Add(this.lblSupervisingOffice, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.beSupervisingOffice, 1, 4);
            this.tableLayoutPanel2.Controls.Add(this.bePresentationOffice, 8, 4);
            this.tableLayoutPanel2.Controls.Add(this.txtGrossMass, 7, 2);
            this.tableLayoutPanel2.Controls.Add(this.beWarehouse, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.lblPresentationOffice, 2, 4);
            this.tableLayoutPanel2.Controls.Add(this.lblGrossMass, 3, 2);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(6, 189);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 5;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(516, 135);
            this.tableLayoutPanel2.TabIndex = 4;
            // 
            // pnlProcedureCode
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.pnlProcedureCode, 9);
            this.pnlProcedureCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlProcedureCode.Location = new System.Drawing.Point(136, 0);
            this.pnlProcedureCode.Margin = new System.Windows.Forms.Padding(0);
            this.pnlProcedureCode.Name = "pnlProcedureCode";
            this.tableLayoutPanel2.SetRowSpan(this.pnlProcedureCode, 2);
            this.pnlProcedureCode.Size = new System.Drawing.Size(355, 54);
            this.pnlProcedureCode.TabIndex = 1;
            // 
            // btnExpandCpcProcedures
            // 
            this.btnExpandCpcProcedures.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnExpandCpcProcedures.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnExpandCpcProcedures.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.btnExpandCpcProcedures.Appearance.Options.UseBackColor = true;
            this.btnExpandCpcProcedures.Appearance.Options.UseFont = true;
            this.btnExpandCpcProcedures.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.btnExpandCpcProcedures.Image = global::CYRETIX.Sequoia.Client.Customs.CDS.Properties.Resources.Expand;
            this.btnExpandCpcProcedures.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.btnExpandCpcProcedures.Location = new System.Drawing.Point(494, 5);
            this.btnExpandCpcProcedures.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.btnExpandCpcProcedures.LookAndFeel.UseDefaultLookAndFeel = false;
            this.btnExpandCpcProcedures.Name = "btnExpandCpcProcedures";
            this.btnExpandCpcProcedures.Size = new System.Drawing.Size(16, 16);
            toolTipTitleItem1.Text = "Add procedure codes";
            superToolTip1.Items.Add(toolTipTitleItem1);
            this.btnExpandCpcProcedures.SuperTip = superToolTip1;
            this.btnExpandCpcProcedures.TabIndex = 2;
            this.btnExpandCpcProcedures.TabStop = false;
            // 
            // lblProcedureCode
            // 
            this.lblProcedureCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblProcedureCode.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblProcedureCode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblProcedureCode.Location = new System.Drawing.Point(3, 7);
            this.lblProcedureCode.Name = "lblProcedureCode";
            this.lblProcedureCode.Size = new System.Drawing.Size(130, 13);
            this.lblProcedureCode.TabIndex = 0;
            this.lblProcedureCode.Tag = "Procedure-Code";
            this.lblProcedureCode.Text = "Procedure Code [37]";
            // 
            // lblNetMass
            // 
            this.lblNetMass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.lblNetMass.Location = new System.Drawing.Point(66, 61);
            this.lblNetMass.Name = "lblNetMass";
            this.lblNetMass.Size = new System.Drawing.Size(67, 13);
            this.lblNetMass.TabIndex = 3;
            this.lblNetMass.Tag = "Net-Mass";
            this.lblNetMass.Text = "Net Mass [38]";
            // 
            // txtNetMass
            // 
            this.txtNetMass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.SetColumnSpan(this.txtNetMass, 2);
            this.txtNetMass.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]|[0-9]{0,14}\\.[0-9]{2}|[0-9]{0,13}\\.[0-9]{3}|[0-9]{0" +
                ",12}\\.[0-9]{4}|[0-9]{0,11}\\.[0-9]{5}|[0-9]{0,10}\\.[0-9]{6}";
            this.txtNetMass.Location = new System.Drawing.Point(139, 57);
            this.txtNetMass.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtNetMass.Name = "txtNetMass";
            this.txtNetMass.Properties.Appearance.Options.UseTextOptions = true;
            this.txtNetMass.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtNetMass.Properties.Mask.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]|[0-9]{0,14}\\.[0-9]{2}|[0-9]{0,13}\\.[0-9]{3}|[0-9]{0" +
                ",12}\\.[0-9]{4}|[0-9]{0,11}\\.[0-9]{5}|[0-9]{0,10}\\.[0-9]{6}";
            this.txtNetMass.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtNetMass.Properties.Mask.ShowPlaceHolders = false;
            this.txtNetMass.SelectAllOnEnter = true;
            this.txtNetMass.ShowPlaceHolders = false;
            this.txtNetMass.Size = new System.Drawing.Size(110, 20);
            this.txtNetMass.TabIndex = 4;
            this.txtNetMass.Tag = "6/1";
            this.txtNetMass.TextBehavior.CueBannerText = null;
            this.txtNetMass.TextBehavior.SelectAllOnEnter = true;
            this.txtNetMass.UseMaskAsDisplayFormat = false;
            this.txtNetMass.Validating += new System.ComponentModel.CancelEventHandler(this.OnTextboxValidating);
            // 
            // lblWarehouse
            // 
            this.lblWarehouse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.lblWarehouse.Location = new System.Drawing.Point(55, 88);
            this.lblWarehouse.Name = "lblWarehouse";
            this.lblWarehouse.Size = new System.Drawing.Size(78, 13);
            this.lblWarehouse.TabIndex = 7;
            this.lblWarehouse.Tag = "Warehouse";
            this.lblWarehouse.Text = "Warehouse [49]";
            // 
            // lblSite
            // 
            this.lblSite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.SetColumnSpan(this.lblSite, 2);
            this.lblSite.Location = new System.Drawing.Point(349, 88);
            this.lblSite.Name = "lblSite";
            this.lblSite.Size = new System.Drawing.Size(18, 13);
            this.lblSite.TabIndex = 9;
            this.lblSite.Text = "Site";
            // 
            // lueSites
            // 
            this.lueSites.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.SetColumnSpan(this.lueSites, 2);
            this.lueSites.EditValue = "";
            this.lueSites.Location = new System.Drawing.Point(373, 84);
            this.lueSites.Name = "lueSites";
            this.lueSites.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lueSites.Properties.NullText = "";
            this.lueSites.Properties.ShowFooter = false;
            this.lueSites.Size = new System.Drawing.Size(115, 20);
            this.lueSites.TabIndex = 10;
            // 
            // lblSupervisingOffice
            // 
            this.lblSupervisingOffice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.lblSupervisingOffice.Location = new System.Drawing.Point(23, 115);
            this.lblSupervisingOffice.Name = "lblSupervisingOffice";
            this.lblSupervisingOffice.Size = new System.Drawing.Size(110, 13);
            this.lblSupervisingOffice.TabIndex = 11;
            this.lblSupervisingOffice.Tag = "Supervising-Office";
            this.lblSupervisingOffice.Text = "Supervising Office [44]";
            // 
            // beSupervisingOffice
            // 
            this.beSupervisingOffice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.beSupervisingOffice.Location = new System.Drawing.Point(139, 111);
            this.beSupervisingOffice.Name = "beSupervisingOffice";
            this.beSupervisingOffice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beSupervisingOffice.Properties.Mask.EditMask = "[A-Z]{2}[A-Z0-9]{6}";
            this.beSupervisingOffice.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beSupervisingOffice.Properties.Mask.ShowPlaceHolders = false;
            this.beSupervisingOffice.Size = new System.Drawing.Size(94, 20);
            this.beSupervisingOffice.TabIndex = 12;
            // 
            // bePresentationOffice
            // 
            this.bePresentationOffice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.SetColumnSpan(this.bePresentationOffice, 2);
            this.bePresentationOffice.Location = new System.Drawing.Point(373, 111);
            this.bePresentationOffice.Name = "bePresentationOffice";
            this.bePresentationOffice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bePresentationOffice.Properties.Mask.EditMask = "[A-Z]{2}[A-Z0-9]{6}";
            this.bePresentationOffice.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.bePresentationOffice.Properties.Mask.ShowPlaceHolders = false;
            this.bePresentationOffice.Size = new System.Drawing.Size(115, 20);
            this.bePresentationOffice.TabIndex = 14;
            this.bePresentationOffice.Tag = "5/27";
            // 
            // txtGrossMass
            // 
            this.txtGrossMass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.SetColumnSpan(this.txtGrossMass, 3);
            this.txtGrossMass.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]|[0-9]{0,14}\\.[0-9]{2}|[0-9]{0,13}\\.[0-9]{3}|[0-9]{0" +
                ",12}\\.[0-9]{4}|[0-9]{0,11}\\.[0-9]{5}|[0-9]{0,10}\\.[0-9]{6}";
            this.txtGrossMass.Location = new System.Drawing.Point(347, 57);
            this.txtGrossMass.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtGrossMass.Name = "txtGrossMass";
            this.txtGrossMass.Properties.Appearance.Options.UseTextOptions = true;
            this.txtGrossMass.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtGrossMass.Properties.Mask.EditMask = "[0-9]{0,16}|[0-9]{0,15}\\.[0-9]|[0-9]{0,14}\\.[0-9]{2}|[0-9]{0,13}\\.[0-9]{3}|[0-9]{0" +
                ",12}\\.[0-9]{4}|[0-9]{0,11}\\.[0-9]{5}|[0-9]{0,10}\\.[0-9]{6}";
            this.txtGrossMass.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtGrossMass.Properties.Mask.ShowPlaceHolders = false;
            this.txtGrossMass.SelectAllOnEnter = true;
            this.txtGrossMass.ShowPlaceHolders = false;
            this.txtGrossMass.Size = new System.Drawing.Size(141, 20);
            this.txtGrossMass.TabIndex = 6;
            this.txtGrossMass.Tag = "6/5";
            this.txtGrossMass.TextBehavior.CueBannerText = null;
            this.txtGrossMass.TextBehavior.SelectAllOnEnter = true;
            this.txtGrossMass.UseMaskAsDisplayFormat = false;
            this.txtGrossMass.Validating += new System.ComponentModel.CancelEventHandler(this.OnTextboxValidating);
            // 
            // beWarehouse
            // 
            this.beWarehouse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.SetColumnSpan(this.beWarehouse, 5);
            this.beWarehouse.Location = new System.Drawing.Point(139, 84);
            this.beWarehouse.Name = "beWarehouse";
            this.beWarehouse.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beWarehouse.Properties.Mask.EditMask = "[A-Z][A-Z0-9]{1,34}";
            this.beWarehouse.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beWarehouse.Properties.Mask.ShowPlaceHolders = false;
            this.beWarehouse.Size = new System.Drawing.Size(185, 20);
            this.beWarehouse.TabIndex = 8;
            // 
            // lblPresentationOffice
            // 
            this.lblPresentationOffice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.SetColumnSpan(this.lblPresentationOffice, 6);
            this.lblPresentationOffice.Location = new System.Drawing.Point(251, 115);
            this.lblPresentationOffice.Name = "lblPresentationOffice";
            this.lblPresentationOffice.Size = new System.Drawing.Size(116, 13);
            this.lblPresentationOffice.TabIndex = 13;
            this.lblPresentationOffice.Tag = "Presentation-Office";
            this.lblPresentationOffice.Text = "Presentation Office [44]";
            // 
            // lblGrossMass
            // 
            this.lblGrossMass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGrossMass.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblGrossMass.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tableLayoutPanel2.SetColumnSpan(this.lblGrossMass, 4);
            this.lblGrossMass.Location = new System.Drawing.Point(255, 61);
            this.lblGrossMass.Name = "lblGrossMass";
            this.lblGrossMass.Size = new System.Drawing.Size(86, 13);
            this.lblGrossMass.TabIndex = 5;
            this.lblGrossMass.Tag = "Gross-Mass";
            this.lblGrossMass.Text = "Gross Mass [35]";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 8;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 136F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 39F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 14F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 114F));
            this.tableLayoutPanel3.Controls.Add(this.lblTransportOnArrivalType, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.cboTransportOnArrivalType, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.lblArrivalTransportTypeId, 3, 1);
            this.tableLayoutPanel3.Controls.Add(this.txtTransportOnArrivalId, 4, 1);
            this.tableLayoutPanel3.Controls.Add(this.lblTransportModeAtBorder, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.cboTransportModeAtBorder, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.cboRepresentativeStatus, 6, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblRepresentationStatus, 3, 0);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(6, 82);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 4;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(492, 81);
            this.tableLayoutPanel3.TabIndex = 2;
            // 
            // lblTransportOnArrivalType
            // 
            this.lblTransportOnArrivalType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTransportOnArrivalType.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblTransportOnArrivalType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTransportOnArrivalType.Location = new System.Drawing.Point(3, 34);
            this.lblTransportOnArrivalType.Name = "lblTransportOnArrivalType";
            this.lblTransportOnArrivalType.Size = new System.Drawing.Size(130, 13);
            this.lblTransportOnArrivalType.TabIndex = 2;
            this.lblTransportOnArrivalType.Tag = "Arrival-Transport-Type";
            this.lblTransportOnArrivalType.Text = "Arrival Trpt Type [18]";
            // 
            // cboTransportOnArrivalType
            // 
            this.cboTransportOnArrivalType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel3.SetColumnSpan(this.cboTransportOnArrivalType, 2);
            this.cboTransportOnArrivalType.EditValue = "";
            this.cboTransportOnArrivalType.Location = new System.Drawing.Point(139, 30);
            this.cboTransportOnArrivalType.Name = "cboTransportOnArrivalType";
            this.cboTransportOnArrivalType.Properties.ActionButtonIndex = 1;
            this.cboTransportOnArrivalType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboTransportOnArrivalType.Size = new System.Drawing.Size(77, 20);
            this.cboTransportOnArrivalType.TabIndex = 3;
            this.cboTransportOnArrivalType.Tag = "7/9";
            this.cboTransportOnArrivalType.SelectedValueChanged += new System.EventHandler(this.OnComboBoxSelectedChanged);
            this.cboTransportOnArrivalType.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnComboBoxButtonClicked);
            this.cboTransportOnArrivalType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            this.cboTransportOnArrivalType.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
            this.cboTransportOnArrivalType.Validating += new System.ComponentModel.CancelEventHandler(this.OnComboBoxValidating);
            // 
            // lblArrivalTransportTypeId
            // 
            this.lblArrivalTransportTypeId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblArrivalTransportTypeId.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblArrivalTransportTypeId.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblArrivalTransportTypeId.Location = new System.Drawing.Point(222, 34);
            this.lblArrivalTransportTypeId.Name = "lblArrivalTransportTypeId";
            this.lblArrivalTransportTypeId.Size = new System.Drawing.Size(16, 13);
            this.lblArrivalTransportTypeId.TabIndex = 4;
            this.lblArrivalTransportTypeId.Text = "ID";
            // 
            // txtTransportOnArrivalId
            // 
            this.txtTransportOnArrivalId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel3.SetColumnSpan(this.txtTransportOnArrivalId, 4);
            this.txtTransportOnArrivalId.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?\\{\\}\\[\\]!£$@|~^_#&%\\*;<>]{0,35}";
            this.txtTransportOnArrivalId.Location = new System.Drawing.Point(244, 30);
            this.txtTransportOnArrivalId.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtTransportOnArrivalId.Name = "txtTransportOnArrivalId";
            this.txtTransportOnArrivalId.Properties.Mask.EditMask = "[A-Z0-9 \\.,\\-\\(\\)\"/\'\\+:=\\?\\{\\}\\[\\]!£$@|~^_#&%\\*;<>]{0,35}";
            this.txtTransportOnArrivalId.Properties.Mask.IgnoreMaskBlank = false;
            this.txtTransportOnArrivalId.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtTransportOnArrivalId.Properties.Mask.ShowPlaceHolders = false;
            this.txtTransportOnArrivalId.SelectAllOnEnter = true;
            this.txtTransportOnArrivalId.ShowPlaceHolders = false;
            this.txtTransportOnArrivalId.Size = new System.Drawing.Size(245, 20);
            this.txtTransportOnArrivalId.TabIndex = 5;
            this.txtTransportOnArrivalId.Tag = "7/9";
            this.txtTransportOnArrivalId.TextBehavior.CueBannerText = null;
            this.txtTransportOnArrivalId.TextBehavior.SelectAllOnEnter = true;
            this.txtTransportOnArrivalId.UseMaskAsDisplayFormat = false;
            // 
            // lblTransportModeAtBorder
            // 
            this.lblTransportModeAtBorder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTransportModeAtBorder.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblTransportModeAtBorder.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTransportModeAtBorder.Location = new System.Drawing.Point(3, 61);
            this.lblTransportModeAtBorder.Name = "lblTransportModeAtBorder";
            this.lblTransportModeAtBorder.Size = new System.Drawing.Size(130, 13);
            this.lblTransportModeAtBorder.TabIndex = 6;
            this.lblTransportModeAtBorder.Tag = "Border-Transport-Mode";
            this.lblTransportModeAtBorder.Text = "Border Trpt Mode [25]";
            // 
            // cboTransportModeAtBorder
            // 
            this.cboTransportModeAtBorder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel3.SetColumnSpan(this.cboTransportModeAtBorder, 2);
            this.cboTransportModeAtBorder.EditValue = "";
            this.cboTransportModeAtBorder.Location = new System.Drawing.Point(139, 57);
            this.cboTransportModeAtBorder.Name = "cboTransportModeAtBorder";
            this.cboTransportModeAtBorder.Properties.ActionButtonIndex = 1;
            this.cboTransportModeAtBorder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboTransportModeAtBorder.Size = new System.Drawing.Size(77, 20);
            this.cboTransportModeAtBorder.TabIndex = 7;
            this.cboTransportModeAtBorder.Tag = "7/4";
            this.cboTransportModeAtBorder.SelectedValueChanged += new System.EventHandler(this.OnComboBoxSelectedChanged);
            this.cboTransportModeAtBorder.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnComboBoxButtonClicked);
            this.cboTransportModeAtBorder.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            this.cboTransportModeAtBorder.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
            this.cboTransportModeAtBorder.Validating += new System.ComponentModel.CancelEventHandler(this.OnComboBoxValidating);
            // 
            // cboRepresentativeStatus
            // 
            this.cboRepresentativeStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel3.SetColumnSpan(this.cboRepresentativeStatus, 2);
            this.cboRepresentativeStatus.EditValue = "";
            this.cboRepresentativeStatus.Location = new System.Drawing.Point(333, 3);
            this.cboRepresentativeStatus.Name = "cboRepresentativeStatus";
            this.cboRepresentativeStatus.Properties.ActionButtonIndex = 1;
            this.cboRepresentativeStatus.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboRepresentativeStatus.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboRepresentativeStatus.Size = new System.Drawing.Size(156, 20);
            this.cboRepresentativeStatus.TabIndex = 1;
            this.cboRepresentativeStatus.ButtonPressed += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnComboBoxButtonClicked);
            this.cboRepresentativeStatus.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            this.cboRepresentativeStatus.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
            // 
            // lblRepresentationStatus
            // 
            this.lblRepresentationStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRepresentationStatus.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblRepresentationStatus.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tableLayoutPanel3.SetColumnSpan(this.lblRepresentationStatus, 3);
            this.lblRepresentationStatus.Location = new System.Drawing.Point(222, 7);
            this.lblRepresentationStatus.Name = "lblRepresentationStatus";
            this.lblRepresentationStatus.Size = new System.Drawing.Size(105, 13);
            this.lblRepresentationStatus.TabIndex = 0;
            this.lblRepresentationStatus.Tag = "Representative-Status";
            this.lblRepresentationStatus.Text = "Repr. Status [14]";
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 13;
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 136F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 78F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 73F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 136F));
            this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpMain.Controls.Add(this.beRepresentativeEori, 11, 2);
            this.tlpMain.Controls.Add(this.lblRepresentative, 10, 2);
            this.tlpMain.Controls.Add(this.bePersonPresentingEori, 1, 2);
            this.tlpMain.Controls.Add(this.lblPartyType, 0, 2);
            this.tlpMain.Controls.Add(this.txtTraderReference, 11, 0);
            this.tlpMain.Controls.Add(this.lblTraderReference, 10, 0);
            this.tlpMain.Controls.Add(this.lblBadge, 0, 0);
            this.tlpMain.Controls.Add(this.cboDeclarationType, 7, 0);
            this.tlpMain.Controls.Add(this.lblImporter, 0, 1);
            this.tlpMain.Controls.Add(this.beImporterEori, 1, 1);
            this.tlpMain.Controls.Add(this.cboBadge, 1, 0);
            this.tlpMain.Controls.Add(this.lblDeclarationType, 4, 0);
            this.tlpMain.Location = new System.Drawing.Point(6, 3);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 3;
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMain.Size = new System.Drawing.Size(940, 81);
            this.tlpMain.TabIndex = 1;
            // 
            // beRepresentativeEori
            // 
            this.beRepresentativeEori.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.beRepresentativeEori.Location = new System.Drawing.Point(707, 57);
            this.beRepresentativeEori.Name = "beRepresentativeEori";
            this.beRepresentativeEori.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beRepresentativeEori.Properties.Mask.EditMask = "[A-Z][A-Z][A-Z0-9]{1,15}";
            this.beRepresentativeEori.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beRepresentativeEori.Properties.Mask.ShowPlaceHolders = false;
            this.regExMaskProvider.SetRegExMask(this.beRepresentativeEori, "TradersIdentityNumber");
            this.beRepresentativeEori.Size = new System.Drawing.Size(130, 20);
            this.beRepresentativeEori.TabIndex = 11;
            this.beRepresentativeEori.Validating += new System.ComponentModel.CancelEventHandler(this.OnRepresentativeEoriValidating);
            // 
            // lblRepresentative
            // 
            this.lblRepresentative.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRepresentative.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRepresentative.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblRepresentative.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblRepresentative.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblRepresentative.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRepresentative.Location = new System.Drawing.Point(567, 59);
            this.lblRepresentative.Name = "lblRepresentative";
            this.lblRepresentative.Size = new System.Drawing.Size(134, 17);
            this.lblRepresentative.TabIndex = 10;
            this.lblRepresentative.Tag = "3/19";
            this.lblRepresentative.Text = "Representative [14]";
            this.lblRepresentative.Click += new System.EventHandler(this.OnRerpresentativePartyClick);
            // 
            // bePersonPresentingEori
            // 
            this.bePersonPresentingEori.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpMain.SetColumnSpan(this.bePersonPresentingEori, 3);
            this.bePersonPresentingEori.EditMask = "[A-Z][A-Z][A-Z0-9]{1,15}";
            this.bePersonPresentingEori.EditValue = "";
            this.bePersonPresentingEori.Location = new System.Drawing.Point(139, 57);
            this.bePersonPresentingEori.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.bePersonPresentingEori.Name = "bePersonPresentingEori";
            this.bePersonPresentingEori.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.bePersonPresentingEori.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bePersonPresentingEori.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.bePersonPresentingEori.Properties.Mask.EditMask = "[A-Z][A-Z][A-Z0-9]{1,15}";
            this.bePersonPresentingEori.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.bePersonPresentingEori.Properties.Mask.ShowPlaceHolders = false;
            this.bePersonPresentingEori.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMaskProvider.SetRegExMask(this.bePersonPresentingEori, "TradersIdentityNumber");
            this.bePersonPresentingEori.ShowPlaceHolders = false;
            this.bePersonPresentingEori.Size = new System.Drawing.Size(133, 20);
            this.bePersonPresentingEori.TabIndex = 9;
            this.bePersonPresentingEori.TextBehavior.CueBannerText = null;
            this.bePersonPresentingEori.UseMaskAsDisplayFormat = true;
            this.bePersonPresentingEori.Validating += new System.ComponentModel.CancelEventHandler(this.OnEoriValidating);
            // 
            // lblPartyType
            // 
            this.lblPartyType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPartyType.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPartyType.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblPartyType.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblPartyType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblPartyType.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPartyType.Location = new System.Drawing.Point(3, 59);
            this.lblPartyType.Name = "lblPartyType";
            this.lblPartyType.Size = new System.Drawing.Size(130, 17);
            this.lblPartyType.TabIndex = 8;
            this.lblPartyType.Tag = "3/41";
            this.lblPartyType.Text = "Person Presenting";
            this.lblPartyType.Click += new System.EventHandler(this.OnPersonPresentingPartyClick);
            // 
            // txtTraderReference
            // 
            this.txtTraderReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpMain.SetColumnSpan(this.txtTraderReference, 2);
            this.txtTraderReference.EditMask = "[A-Z0-9-]{0,19}";
            this.txtTraderReference.Location = new System.Drawing.Point(707, 3);
            this.txtTraderReference.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtTraderReference.Name = "txtTraderReference";
            this.txtTraderReference.Properties.Mask.EditMask = "[A-Z0-9-]{0,19}";
            this.txtTraderReference.Properties.Mask.IgnoreMaskBlank = false;
            this.txtTraderReference.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtTraderReference.Properties.Mask.ShowPlaceHolders = false;
            this.txtTraderReference.SelectAllOnEnter = true;
            this.txtTraderReference.ShowPlaceHolders = false;
            this.txtTraderReference.Size = new System.Drawing.Size(230, 20);
            this.txtTraderReference.TabIndex = 5;
            this.txtTraderReference.TextBehavior.CueBannerText = null;
            this.txtTraderReference.TextBehavior.SelectAllOnEnter = true;
            this.txtTraderReference.UseMaskAsDisplayFormat = false;
            // 
            // lblTraderReference
            // 
            this.lblTraderReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTraderReference.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblTraderReference.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTraderReference.Location = new System.Drawing.Point(567, 7);
            this.lblTraderReference.Name = "lblTraderReference";
            this.lblTraderReference.Size = new System.Drawing.Size(134, 13);
            this.lblTraderReference.TabIndex = 4;
            this.lblTraderReference.Tag = "Trader-Reference";
            this.lblTraderReference.Text = "Trader Reference [07]";
            // 
            // lblBadge
            // 
            this.lblBadge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBadge.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblBadge.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblBadge.Location = new System.Drawing.Point(3, 7);
            this.lblBadge.Name = "lblBadge";
            this.lblBadge.Size = new System.Drawing.Size(130, 13);
            this.lblBadge.TabIndex = 0;
            this.lblBadge.Text = "Badge";
            // 
            // cboDeclarationType
            // 
            this.cboDeclarationType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpMain.SetColumnSpan(this.cboDeclarationType, 2);
            this.cboDeclarationType.EditValue = "";
            this.cboDeclarationType.Location = new System.Drawing.Point(395, 3);
            this.cboDeclarationType.Name = "cboDeclarationType";
            this.cboDeclarationType.Properties.ActionButtonIndex = 1;
            this.cboDeclarationType.Properties.Appearance.Options.UseTextOptions = true;
            this.cboDeclarationType.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.cboDeclarationType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboDeclarationType.Properties.PopupFormMinSize = new System.Drawing.Size(270, 50);
            this.cboDeclarationType.Properties.PopupFormSize = new System.Drawing.Size(270, 50);
            this.cboDeclarationType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboDeclarationType.Size = new System.Drawing.Size(93, 20);
            this.cboDeclarationType.TabIndex = 3;
            this.cboDeclarationType.SelectedValueChanged += new System.EventHandler(this.OnDeclarationTypeChanged);
            this.cboDeclarationType.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.OnComboBoxButtonClicked);
            this.cboDeclarationType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            // 
            // lblImporter
            // 
            this.lblImporter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblImporter.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblImporter.Appearance.ForeColor = System.Drawing.Color.RoyalBlue;
            this.lblImporter.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblImporter.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblImporter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblImporter.Location = new System.Drawing.Point(3, 32);
            this.lblImporter.Name = "lblImporter";
            this.lblImporter.Size = new System.Drawing.Size(130, 17);
            this.lblImporter.TabIndex = 6;
            this.lblImporter.Tag = "3/15";
            this.lblImporter.Text = "Importer [08]";
            this.lblImporter.Click += new System.EventHandler(this.OnImporterPartyClick);
            // 
            // beImporterEori
            // 
            this.beImporterEori.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpMain.SetColumnSpan(this.beImporterEori, 3);
            this.beImporterEori.EditMask = "[A-Z][A-Z][A-Z0-9]{1,15}";
            this.beImporterEori.EditValue = "";
            this.beImporterEori.Location = new System.Drawing.Point(139, 30);
            this.beImporterEori.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beImporterEori.Name = "beImporterEori";
            this.beImporterEori.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.beImporterEori.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.beImporterEori.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.beImporterEori.Properties.Mask.EditMask = "[A-Z][A-Z][A-Z0-9]{1,15}";
            this.beImporterEori.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.beImporterEori.Properties.Mask.ShowPlaceHolders = false;
            this.beImporterEori.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.regExMaskProvider.SetRegExMask(this.beImporterEori, "TradersIdentityNumber");
            this.beImporterEori.ShowPlaceHolders = false;
            this.beImporterEori.Size = new System.Drawing.Size(133, 20);
            this.beImporterEori.TabIndex = 7;
            this.beImporterEori.TextBehavior.CueBannerText = null;
            this.beImporterEori.UseMaskAsDisplayFormat = true;
            this.beImporterEori.Validating += new System.ComponentModel.CancelEventHandler(this.OnImporterEoriValidating);
            // 
            // cboBadge
            // 
            this.cboBadge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpMain.SetColumnSpan(this.cboBadge, 2);
            this.cboBadge.EditValue = "";
            this.cboBadge.Location = new System.Drawing.Point(139, 3);
            this.cboBadge.Name = "cboBadge";
            this.cboBadge.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cboBadge.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboBadge.Size = new System.Drawing.Size(83, 20);
            this.cboBadge.TabIndex = 1;
            this.cboBadge.SelectedValueChanged += new System.EventHandler(this.OnComboBoxSelectedChanged);
            this.cboBadge.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            this.cboBadge.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
            // 
            // lblDeclarationType
            // 
            this.lblDeclarationType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDeclarationType.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblDeclarationType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.tlpMain.SetColumnSpan(this.lblDeclarationType, 3);
            this.lblDeclarationType.Location = new System.Drawing.Point(278, 7);
            this.lblDeclarationType.Name = "lblDeclarationType";
            this.lblDeclarationType.Size = new System.Drawing.Size(111, 13);
            this.lblDeclarationType.TabIndex = 2;
            this.lblDeclarationType.Tag = "Declaration-Type";
            this.lblDeclarationType.Text = "Decln Type [01]";
            // 
            // edcGoodsLocation
            // 
            this.edcGoodsLocation.BackColor = System.Drawing.Color.Transparent;
            this.edcGoodsLocation.CollapsedHeight = 27;
            this.edcGoodsLocation.ExpandDirection = CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandControlDirection.Below;
            this.edcGoodsLocation.ExpandedHeight = 135;
            this.edcGoodsLocation.Location = new System.Drawing.Point(20, 162);
            this.edcGoodsLocation.Name = "edcGoodsLocation";
            this.edcGoodsLocation.Size = new System.Drawing.Size(502, 27);
            this.edcGoodsLocation.TabIndex = 3;
            // 
            // pnlPreviousDocumentGridPlaceHolder
            // 
            this.pnlPreviousDocumentGridPlaceHolder.Location = new System.Drawing.Point(524, 211);
            this.pnlPreviousDocumentGridPlaceHolder.Name = "pnlPreviousDocumentGridPlaceHolder";
            this.pnlPreviousDocumentGridPlaceHolder.Size = new System.Drawing.Size(422, 27);
            this.pnlPreviousDocumentGridPlaceHolder.TabIndex = 7;
            this.pnlPreviousDocumentGridPlaceHolder.Visible = false;
            // 
            // pnlDocumentsCertificatesAuthorisationsGridPlaceHolder
            // 
            this.pnlDocumentsCertificatesAuthorisationsGridPlaceHolder.Location = new System.Drawing.Point(524, 239);
            this.pnlDocumentsCertificatesAuthorisationsGridPlaceHolder.Name = "pnlDocumentsCertificatesAuthorisationsGridPlaceHolder";
            this.pnlDocumentsCertificatesAuthorisationsGridPlaceHolder.Size = new System.Drawing.Size(422, 27);
            this.pnlDocumentsCertificatesAuthorisationsGridPlaceHolder.TabIndex = 8;
            this.pnlDocumentsCertificatesAuthorisationsGridPlaceHolder.Visible = false;
            // 
            // pnlAdditionalInformationGridPlaceHolder
            // 
            this.pnlAdditionalInformationGridPlaceHolder.Location = new System.Drawing.Point(524, 295);
            this.pnlAdditionalInformationGridPlaceHolder.Name = "pnlAdditionalInformationGridPlaceHolder";
            this.pnlAdditionalInformationGridPlaceHolder.Size = new System.Drawing.Size(422, 27);
            this.pnlAdditionalInformationGridPlaceHolder.TabIndex = 0;
            this.pnlAdditionalInformationGridPlaceHolder.Visible = false;
            // 
            // pnlAuthorisationHolderGridPlaceHolder
            // 
            this.pnlAuthorisationHolderGridPlaceHolder.Location = new System.Drawing.Point(524, 267);
            this.pnlAuthorisationHolderGridPlaceHolder.Name = "pnlAuthorisationHolderGridPlaceHolder";
            this.pnlAuthorisationHolderGridPlaceHolder.Size = new System.Drawing.Size(422, 27);
            this.pnlAuthorisationHolderGridPlaceHolder.TabIndex = 9;
            this.pnlAuthorisationHolderGridPlaceHolder.Visible = false;
            // 
            // pnlPackageGridPlaceHolder
            // 
            this.pnlPackageGridPlaceHolder.Location = new System.Drawing.Point(524, 155);
            this.pnlPackageGridPlaceHolder.Name = "pnlPackageGridPlaceHolder";
            this.pnlPackageGridPlaceHolder.Size = new System.Drawing.Size(422, 27);
            this.pnlPackageGridPlaceHolder.TabIndex = 5;
            this.pnlPackageGridPlaceHolder.Visible = false;
            // 
            // pnlContainersGridPlaceHolder
            // 
            this.pnlContainersGridPlaceHolder.Location = new System.Drawing.Point(524, 183);
            this.pnlContainersGridPlaceHolder.Name = "pnlContainersGridPlaceHolder";
            this.pnlContainersGridPlaceHolder.Size = new System.Drawing.Size(422, 27);
            this.pnlContainersGridPlaceHolder.TabIndex = 6;
            this.pnlContainersGridPlaceHolder.Visible = false;
            // 
            // CdsEidrDeclarationView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlPackageGridPlaceHolder);
            this.Controls.Add(this.pnlContainersGridPlaceHolder);
            this.Controls.Add(this.pnlPreviousDocumentGridPlaceHolder);
            this.Controls.Add(this.pnlDocumentsCertificatesAuthorisationsGridPlaceHolder);
            this.Controls.Add(this.pnlAdditionalInformationGridPlaceHolder);
            this.Controls.Add(this.pnlAuthorisationHolderGridPlaceHolder);
            this.Controls.Add(this.tableLayoutPanel2);
            this.Controls.Add(this.tableLayoutPanel3);
            this.Controls.Add(this.edcGoodsLocation);
            this.Controls.Add(this.tlpMain);
            this.DoubleBuffered = true;
            this.Name = "CdsEidrDeclarationView";
            this.Size = new System.Drawing.Size(997, 387);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNetMass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueSites.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beSupervisingOffice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bePresentationOffice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGrossMass.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beWarehouse.Properties)).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cboTransportOnArrivalType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTransportOnArrivalId.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboTransportModeAtBorder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboRepresentativeStatus.Properties)).EndInit();
            this.tlpMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.beRepresentativeEori.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bePersonPresentingEori.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTraderReference.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboDeclarationType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beImporterEori.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboBadge.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tlpMain;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtTraderReference;
        private DevExpress.XtraEditors.LabelControl lblTraderReference;
        private DevExpress.XtraEditors.LabelControl lblBadge;
        private DevExpress.XtraEditors.LabelControl lblDeclarationType;
        private DevExpress.XtraEditors.ComboBoxEdit cboDeclarationType;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore bePersonPresentingEori;
        private DevExpress.XtraEditors.LabelControl lblPartyType;
        /// <summary>
        /// Attaches the named mask "TradersIdentityNumber" to the three party EORI editors, in
        /// addition to their own regex masks.
        /// </summary>
        private CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider regExMaskProvider;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraEditors.LabelControl lblTransportOnArrivalType;
        private DevExpress.XtraEditors.LabelControl lblRepresentationStatus;
        private DevExpress.XtraEditors.ComboBoxEdit cboRepresentativeStatus;
        private DevExpress.XtraEditors.ComboBoxEdit cboTransportOnArrivalType;
        private DevExpress.XtraEditors.LabelControl lblArrivalTransportTypeId;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtTransportOnArrivalId;
        private DevExpress.XtraEditors.LabelControl lblTransportModeAtBorder;
        private DevExpress.XtraEditors.ComboBoxEdit cboTransportModeAtBorder;
        /// <summary>
        /// Hosts the goods-location view from SetGoodsLocationControl. It is 27 high when collapsed
        /// and expands to 135 below itself.
        /// </summary>
        private CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl.ExpandingHostControl edcGoodsLocation;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        /// <summary>
        /// Spans nine columns and two rows of tableLayoutPanel2 and is filled by
        /// SetProcedureCodeControl. It is a plain Panel, so ToggleReadOnlyState does not reach into
        /// it.
        /// </summary>
        private System.Windows.Forms.Panel pnlProcedureCode;
        /// <summary>
        /// A 16x16 button outside the tab order. Its position anchors the procedure additional-code
        /// control, and ToggleReadOnlyState enables or disables it directly.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnExpandCpcProcedures;
        private DevExpress.XtraEditors.LabelControl lblProcedureCode;
        private DevExpress.XtraEditors.LabelControl lblNetMass;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtNetMass;
        private DevExpress.XtraEditors.LabelControl lblGrossMass;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtGrossMass;
        private DevExpress.XtraEditors.LabelControl lblWarehouse;
        private DevExpress.XtraEditors.LabelControl lblSite;
        private DevExpress.XtraEditors.LookUpEdit lueSites;
        private DevExpress.XtraEditors.LabelControl lblSupervisingOffice;
        private DevExpress.XtraEditors.ButtonEdit beSupervisingOffice;
        private DevExpress.XtraEditors.LabelControl lblPresentationOffice;
        private DevExpress.XtraEditors.ButtonEdit bePresentationOffice;
        /// <summary>
        /// These six hidden panels are never shown; they only supply the location and size for the
        /// expandable lists laid over them.
        /// </summary>
        private System.Windows.Forms.Panel pnlPreviousDocumentGridPlaceHolder;
        private System.Windows.Forms.Panel pnlDocumentsCertificatesAuthorisationsGridPlaceHolder;
        private System.Windows.Forms.Panel pnlAdditionalInformationGridPlaceHolder;
        private System.Windows.Forms.Panel pnlAuthorisationHolderGridPlaceHolder;
        private System.Windows.Forms.Panel pnlPackageGridPlaceHolder;
        private System.Windows.Forms.Panel pnlContainersGridPlaceHolder;
        private DevExpress.XtraEditors.ButtonEdit beRepresentativeEori;
        private DevExpress.XtraEditors.LabelControl lblRepresentative;
        private DevExpress.XtraEditors.LabelControl lblImporter;
        private CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore beImporterEori;
        private DevExpress.XtraEditors.ButtonEdit beWarehouse;
        /// <summary>
        /// Has DisableTextEditor and only a Combo button, so a value can come only from its list.
        /// OnComboBoxSelectedChanged leaves its text uncut.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit cboBadge;

        #endregion

        #region IValidatableView Members

        /// <summary>
        /// Explicit interface implementation that forwards to the inherited parameterless Validate.
        /// Callers holding IValidatableView reach it, which drives the Validating handlers and any
        /// OnValidation bindings for the control being validated.
        /// </summary>
        bool IValidatableView.Validate()
        {
            return base.Validate();
        }

        #endregion
    }
}
