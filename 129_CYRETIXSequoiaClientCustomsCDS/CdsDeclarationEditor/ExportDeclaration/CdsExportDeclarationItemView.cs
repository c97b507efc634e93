/*
 * Edits the goods items of an export declaration, showing one item at a time from the view
 * object's item BindingSource. SetDataSource wires the editors, the record navigator and the
 * toolbar to that BindingSource and to commands taken from the presenter. Because of this,
 * SetPresenter has to be called first. The presenter also supplies child controls (code lists,
 * party controls, expandable lists, an item summary), which are placed over or inside the
 * designer's placeholder panels. The item number box and BindingSource.Position are kept in step
 * in both directions. Teardown removes the data bindings, the command bindings and the list
 * expansion handlers.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.ExpandingItemList;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Composite.WinForms;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms.CoreControls;
using CYRETIX.Sequoia.Controls.WinForms.ExpandableListControllerView;
using CYRETIX.Sequoia.Controls.WinForms.ExpandingHostControl;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ExportDeclaration
{
  public partial class CdsExportDeclarationItemView : UserControl, ICdsExportDeclarationItemView
  {
    /// <summary>
    /// Source of every command bound in BindSimpleControls and BindButtonEditControls; it is read
    /// without a null check there, so it has to be set before SetDataSource.
    /// </summary>
    private ICdsExportDeclarationItemPresenter m_Presenter;
    /// <summary>
    /// The list of items the editors, the navigator and the item number box all share; Position is
    /// the zero-based index of the item on screen.
    /// </summary>
    private BindingSource m_BindingSource;
    /// <summary>
    /// Stays null when no summary control implementing IExpandingItemListView has been set;
    /// OnExpandItemsClick checks for that.
    /// </summary>
    private IExpandingItemListView m_ItemsListView;
    /// <summary>
    /// The seven expandable list views are held so OnExpandingListExpanded can collapse all but the
    /// one that opened, and so Teardown can detach from them.
    /// </summary>
    private IExpandableListControllerView m_PackageListView;
    private IExpandableListControllerView m_PreviousDocumentListView;
    private IExpandableListControllerView m_ContainerListView;
    private IExpandableListControllerView m_DocumentsCertificatesAndAuthorisationsListView;
    private IExpandableListControllerView m_FiscalReferenceListView;
    private IExpandableListControllerView m_SupplyChainActorListView;
    private IExpandableListControllerView m_AddtionalInformationListView;

    

    public CdsExportDeclarationItemView()
    {
      InitializeComponent();
    }

    #region Protected Methods
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed;
    /// otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      // components owns the bar manager and docking controller created in InitializeComponent.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #endregion

    #region Public Methods

    /// <summary>
    /// Must run before SetDataSource, whose binding steps read commands from this presenter.
    /// </summary>
    public void SetPresenter(ICdsExportDeclarationItemPresenter presenter)
    {
      m_Presenter = presenter;
    }

    /// <summary>
    /// m_BindingSource is assigned first because every following step reads it. Existing bindings
    /// are cleared before new ones are added, because WinForms throws when a second binding targets
    /// the same control property. This allows the method to be called again for another
    /// declaration.
    /// </summary>
    public void SetDataSource(CdsDeclarationViewObject cdsDeclarationViewObject)
    {
      m_BindingSource = cdsDeclarationViewObject.DeclarationItemsBindingSource;
      
      BindToEvents(cdsDeclarationViewObject);
      UnbindControls();
      BindSimpleControls();
      BindButtonEditControls();
      BindComboEditControls(cdsDeclarationViewObject);
      SetCustomMasks();

      // Shows 1 in the item number box when there is at least one item. Setting EditValue from
      // code does not raise Validated, so this does not move the position. An empty list leaves
      // the box as it was.
      if(m_BindingSource.Count > 0)
      {
        txtItemNumber.EditValue = 1;
      }
    }

    /// <summary>
    /// {0,1} lets the nature of transaction combo hold at most one digit or nothing. The transport
    /// charges combo takes one uppercase letter. IgnoreMaskBlank lets either be left blank.
    /// </summary>
    private void SetCustomMasks()
    {
      cboNatureOfTransaction.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      cboNatureOfTransaction.Properties.Mask.ShowPlaceHolders = false;
      cboNatureOfTransaction.Properties.Mask.IgnoreMaskBlank = true;
      cboNatureOfTransaction.Properties.Mask.EditMask = @"([0-9]{0,1})";

      cboTrptChgsMop.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      cboTrptChgsMop.Properties.Mask.ShowPlaceHolders = false;
      cboTrptChgsMop.Properties.Mask.IgnoreMaskBlank = true;
      cboTrptChgsMop.Properties.Mask.EditMask = @"([A-Z]{1})";
    }

    /// <summary>
    /// Both combos write to the current item only when they validate. Their drop-down lists are
    /// filled from the display strings of the view object's lookup collections.
    /// </summary>
    private void BindComboEditControls(CdsDeclarationViewObject cdsDeclarationViewObject)
    {
      cboNatureOfTransaction.DataBindings.Add("EditValue", m_BindingSource, "NatureOfTransaction", true, DataSourceUpdateMode.OnValidation);

      List<string> availableNatureOfTransactions =
        cdsDeclarationViewObject.AvailableNatureOfTransactions.Select(x => x.NatureOfTransactionToDisplay).ToList();
      SetupComboBoxEdit(cboNatureOfTransaction, availableNatureOfTransactions);

      cboTrptChgsMop.DataBindings.Add("EditValue", m_BindingSource, "TransportChargesMethodOfPayment", true, DataSourceUpdateMode.OnValidation);

      List<string> availableTrptChgsType =
        cdsDeclarationViewObject.TransportChargesMethodOfPayments.Select(x => x.TransportChargesMethodOfPaymentDisplayValue).ToList();
      SetupComboBoxEdit(cboTrptChgsMop, availableTrptChgsType);

    }

    /// <summary>
    /// Appends each string after any items already in the list; nothing is removed first.
    /// </summary>
    private
      void SetupComboBoxEdit(ComboBoxEdit comboBoxEdit, IEnumerable<string> availableItems)
    {
      foreach (string availableItem in availableItems)
      {
        comboBoxEdit.Properties.Items.Add(availableItem);
      }
    }

    /// <summary>
    /// Each country ButtonEdit is bound to its item property and to one lookup command twice, once
    /// for the button click and once for the lookup key press. Both pass the editor's current text
    /// as the command parameter.
    /// </summary>
    private void BindButtonEditControls()
    {
      beCountryOfOrigin.DataBindings.Add("EditValue", m_BindingSource, "CountryOfOrigin", true, DataSourceUpdateMode.OnValidation);
      ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.LookupCountryOfOriginCommand, beCountryOfOrigin, x => beCountryOfOrigin.Text);
      ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.LookupCountryOfOriginCommand, beCountryOfOrigin, x => beCountryOfOrigin.Text);

      beDispatchCountry.DataBindings.Add("EditValue", m_BindingSource, "DispatchCountry", true, DataSourceUpdateMode.OnValidation);
      ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.LookupDispatchCountryCommand, beDispatchCountry, x => beDispatchCountry.Text);
      ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.LookupDispatchCountryCommand, beDispatchCountry, x => beDispatchCountry.Text);

      beDestinationCountry.DataBindings.Add("EditValue", m_BindingSource, "DestinationCountry", true, DataSourceUpdateMode.OnValidation);
      ButtonEditButtonClickedCommandBinder.Bind(m_Presenter.LookupDestinationCountryCommand, beDestinationCountry, x => beDestinationCountry.Text);
      ButtonEditLookupKeyPressCommandBinder.Bind(m_Presenter.LookupDestinationCountryCommand, beDestinationCountry, x => beDestinationCountry.Text);

      // The transitional data command is bound here, and UnbindControls releases it together with
      // the others.
      BarItemClickedCommandBinder.Bind(m_Presenter.ViewItemTransitionalDataCommand, btnViewTransitionalData);
    }

    /// <summary>
    /// The navigator shares m_BindingSource, so its record counter and buttons follow Position.
    /// </summary>
    private void BindSimpleControls()
    {
      navDevExpress.DataSource = m_BindingSource;

      // GoodsDescription is the one binding created without formatting; the rest pass true.
      meGoodsDescription.DataBindings.Add("EditValue", m_BindingSource, "GoodsDescription", false, DataSourceUpdateMode.OnValidation);
      txtCusCode.DataBindings.Add("EditValue", m_BindingSource, "CusCode", true, DataSourceUpdateMode.OnValidation);
      

      // Net mass, gross mass, statistical value and price currency push into the item on every
      // EditValue change. The other editors wait for validation.
      txtNetMass.DataBindings.Add("EditValue", m_BindingSource, "NetMass", true, DataSourceUpdateMode.OnPropertyChanged);
      txtGrossMass.DataBindings.Add("EditValue", m_BindingSource, "GrossMass", true, DataSourceUpdateMode.OnPropertyChanged);
      txtSupplementaryUnits.DataBindings.Add("EditValue", m_BindingSource, "SupplementaryUnits", true, DataSourceUpdateMode.OnValidation);
      txtSupplementaryUnitType.DataBindings.Add("EditValue", m_BindingSource, "SupplementaryUnitType", true, DataSourceUpdateMode.OnValidation);
      txtStatisticalValue.DataBindings.Add("EditValue", m_BindingSource, "StatisticalValue", true, DataSourceUpdateMode.OnPropertyChanged);
      txtUNDGCode.DataBindings.Add("EditValue", m_BindingSource, "UndgCode", true, DataSourceUpdateMode.OnValidation);

      txtItemPriceCurrency.DataBindings.Add("EditValue", m_BindingSource, "ItemPriceCurrency", true, DataSourceUpdateMode.OnPropertyChanged);
      txtItemPrice.DataBindings.Add("EditValue", m_BindingSource, "ItemPrice", true, DataSourceUpdateMode.OnValidation);


      BarItemClickedCommandBinder.Bind(m_Presenter.AddItemCommand, btnAddItem);
      // The lambdas read m_BindingSource.Current at click time, so delete and copy act on the item
      // on screen when the button is pressed.
      BarItemClickedCommandBinder.Bind(m_Presenter.RemoveItemCommand, btnDeleteItem, x => m_BindingSource.Current);
      BarItemClickedCommandBinder.Bind(m_Presenter.CopyItemCommand, btnCopyItem, x => m_BindingSource.Current);
      BarItemClickedCommandBinder.Bind(m_Presenter.ImportWorksheetIntoDeclarationItemCommand, btnImportFromWorksheet);
      BarItemClickedCommandBinder.Bind(m_Presenter.ValidateCommand, btnValidate);

      BarItemClickedCommandBinder.Bind(m_Presenter.CdsDeclarationItemFavouriteCommand, barBtnItemFavourites);

      SimpleButtonClickCommandBinder.Bind(m_Presenter.ToggleCommodityCodesListCommand, btnToggleCommodityCodesList);
      SimpleButtonClickCommandBinder.Bind(m_Presenter.ToggleCpcProcedureCodesCommand, btnExpandCpcProcedures);
    }

    /// <summary>
    /// Clears every data binding and command binding that the Bind methods create, so the controls
    /// can be rebound without duplicates.
    /// </summary>
    private void UnbindControls()
    {
      beCountryOfOrigin.DataBindings.Clear();
      beDestinationCountry.DataBindings.Clear();
      beDispatchCountry.DataBindings.Clear();
      meGoodsDescription.DataBindings.Clear();
      txtCusCode.DataBindings.Clear();


      txtNetMass.DataBindings.Clear();
      txtGrossMass.DataBindings.Clear();
      txtSupplementaryUnits.DataBindings.Clear();
      txtSupplementaryUnitType.DataBindings.Clear();
      txtStatisticalValue.DataBindings.Clear();
      txtUNDGCode.DataBindings.Clear();


      txtItemPriceCurrency.DataBindings.Clear();
      txtItemPrice.DataBindings.Clear();

      BarItemClickedCommandBinder.Unbind(btnAddItem);
      BarItemClickedCommandBinder.Unbind(btnDeleteItem);
      BarItemClickedCommandBinder.Unbind(btnCopyItem);

      SimpleButtonClickCommandBinder.Unbind(btnToggleCommodityCodesList);
      SimpleButtonClickCommandBinder.Unbind(btnExpandCpcProcedures);

      BarItemClickedCommandBinder.Unbind(btnViewTransitionalData);
      BarItemClickedCommandBinder.Unbind(btnValidate);
      ButtonEditButtonClickedCommandBinder.Unbind(beDestinationCountry);
      ButtonEditLookupKeyPressCommandBinder.Unbind(beDestinationCountry);
      ButtonEditButtonClickedCommandBinder.Unbind(beDispatchCountry);
      ButtonEditLookupKeyPressCommandBinder.Unbind(beDispatchCountry);
      BarItemClickedCommandBinder.Unbind(btnImportFromWorksheet);
      BarItemClickedCommandBinder.Unbind(barBtnItemFavourites);

      ButtonEditButtonClickedCommandBinder.Unbind(beCountryOfOrigin);
      ButtonEditLookupKeyPressCommandBinder.Unbind(beCountryOfOrigin);

      cboNatureOfTransaction.DataBindings.Clear();
      cboTrptChgsMop.DataBindings.Clear();
    }

    private void BindToEvents(CdsDeclarationViewObject cdsDeclarationViewObject)
    {
      //To ensure event is unsubscribed when binding to a new item we use this technique to unsubscribe first to make sure event is just subscribed to once
      m_BindingSource.PositionChanged -= OnBindingSourcePositionChanged;
      m_BindingSource.PositionChanged += OnBindingSourcePositionChanged;

      //To ensure event is unsubscribed when binding to a new item we use this technique to unsubscribe first to make sure event is just subscribed to once
      cdsDeclarationViewObject.DeclarationItemAdded -= OnDeclarationItemAdded;
      cdsDeclarationViewObject.DeclarationItemAdded += OnDeclarationItemAdded;

      // Uses the same remove-then-add technique for the item number handler, which
      // OnBindingSourcePositionChanged and OnItemNumberValidated also detach while they run.
      txtItemNumber.Validated -= OnItemNumberValidated;
      txtItemNumber.Validated += OnItemNumberValidated;
    }

    /// <summary>
    /// Turns the zero-based position into the one-based number shown; position 4 shows 5. The
    /// Validated handler is detached while writing, so the programmatic change cannot feed back
    /// into Position.
    /// </summary>
    private void OnBindingSourcePositionChanged(object sender, EventArgs e)
    {
      txtItemNumber.Validated -= OnItemNumberValidated;
      txtItemNumber.EditValue = m_BindingSource.Position + 1;
      txtItemNumber.Validated += OnItemNumberValidated;
    }

    /// <summary>
    /// The cast throws if the object is not a Control. The coordinates come from the toggle
    /// button's place inside tlpCommodityCpcDetails, (516, 23), and are applied in this control's
    /// own coordinate space. The list starts 300 wide and zero high.
    /// </summary>
    public void SetCommodityAdditionalCodesListControl(object control)
    {
      Control commodityCodesListControl = (Control)control;

      int x = btnToggleCommodityCodesList.Location.X;
      int y = btnToggleCommodityCodesList.Bottom;
      commodityCodesListControl.Location = new Point(x, y);
      commodityCodesListControl.Size = new Size(300, 0);
      commodityCodesListControl.Anchor = AnchorStyles.Top | AnchorStyles.Left;
      commodityCodesListControl.TabStop = false;
      Controls.Add(commodityCodesListControl);
    }

    /// <summary>
    /// Same placement rule as the commodity code list, taken from btnExpandCpcProcedures, with a
    /// width of 250.
    /// </summary>
    public void SetProcedureCodesListControl(object control)
    {
      Control procedureCodesListControl = (Control)control;

      int x = btnExpandCpcProcedures.Location.X;
      int y = btnExpandCpcProcedures.Bottom;
      procedureCodesListControl.Location = new Point(x, y);
      procedureCodesListControl.Size = new Size(250, 0);
      procedureCodesListControl.Anchor = AnchorStyles.Top | AnchorStyles.Left;
      procedureCodesListControl.TabStop = false;
      this.Controls.Add(procedureCodesListControl);
    }

    /// <summary>
    /// A null or non-Control argument is ignored and leaves the panel's current content. Otherwise
    /// the panel is emptied first, so only the newest control is hosted, and it is docked to fill
    /// the panel.
    /// </summary>
    public void SetProcedureCodesControl(object control)
    {
      Control procedureCodesControl = control as Control;

      if (procedureCodesControl == null)
      {
        return;
      }

      pnlProcedureCode.Controls.Clear();
      pnlProcedureCode.Controls.Add(procedureCodesControl);
      procedureCodesControl.Dock = DockStyle.Fill;
    }

    /// <summary>
    /// Same rule as SetProcedureCodesControl, applied to the commodity code placeholder.
    /// </summary>
    public void SetCommodityCodesControl(object control)
    {
      Control commodityCodesControl = control as Control;

      if (commodityCodesControl == null)
      {
        return;
      }

      pnlCommodityCodesPlaceholder.Controls.Clear();
      pnlCommodityCodesPlaceholder.Controls.Add(commodityCodesControl);
      commodityCodesControl.Dock = DockStyle.Fill;
    }

    /// <summary>
    /// The direct cast throws if the object is not a PartyControl. The control gets a description
    /// column 140 wide, a plain caption, and is hosted in eucConsignee, which the designer sets to
    /// 27 high collapsed and 113 expanded, opening upward.
    /// </summary>
    public void SetConsigneeControl(object control)
    {
      CYRETIX.Sequoia.Controls.WinForms.PartyControl.PartyControl partyControl = (CYRETIX.Sequoia.Controls.WinForms.PartyControl.PartyControl)control;
      partyControl.OverrideWidthOfPartyDescriptionColumn(140);
      partyControl.IsCaptionBold = false;
      eucConsignee.SetHostedControl(partyControl);
    }

    /// <summary>
    /// Same setup as the consignee control, hosted in eucConsignor.
    /// </summary>
    public void SetConsignorControl(object control)
    {
      CYRETIX.Sequoia.Controls.WinForms.PartyControl.PartyControl partyControl = (CYRETIX.Sequoia.Controls.WinForms.PartyControl.PartyControl)control;
      partyControl.OverrideWidthOfPartyDescriptionColumn(140);
      partyControl.IsCaptionBold = false;
      eucConsignor.SetHostedControl(partyControl);
    }

    /// <summary>
    /// The list view is laid over the placeholder panel at the same location and size, and
    /// collapses to the placeholder height of 27. BringToFront keeps it drawn above the panel.
    /// TabIndex values rise in tens across these setters, 20 to 80, so the lists tab in setter
    /// order.
    /// </summary>
    public void SetPackagesListControl(IExpandableListControllerView listView)
    {
      m_PackageListView = listView;
      m_PackageListView.CollapsedHeight = pnlPackagesPlaceHolder.Size.Height;
      m_PackageListView.ExpandedHeight = 180;
      m_PackageListView.ControlExpanded += OnExpandingListExpanded;

      Control view = (Control)m_PackageListView;
      view.Location = pnlPackagesPlaceHolder.Location;
      view.Size = pnlPackagesPlaceHolder.Size;
      view.TabIndex = 20;
      this.Controls.Add(view);
      view.BringToFront();
    }

    /// <summary>
    /// Previous documents list: collapses to its placeholder height and expands to 200; TabIndex
    /// 30.
    /// </summary>
    public void SetPreviousDocumentListControl(IExpandableListControllerView listView)
    {
      m_PreviousDocumentListView = listView;
      m_PreviousDocumentListView.CollapsedHeight = pnlPreviousDocumentsPlaceHolder.Size.Height;
      m_PreviousDocumentListView.ExpandedHeight = 200;
      m_PreviousDocumentListView.ControlExpanded += OnExpandingListExpanded;

      Control view = (Control)m_PreviousDocumentListView;
      view.Location = pnlPreviousDocumentsPlaceHolder.Location;
      view.Size = pnlPreviousDocumentsPlaceHolder.Size;
      view.TabIndex = 30;
      this.Controls.Add(view);
      view.BringToFront();
    }

    /// <summary>
    /// Containers list: expands to 200; TabIndex 40.
    /// </summary>
    public void SetContainerListControl(IExpandableListControllerView listView)
    {
      m_ContainerListView = listView;
      m_ContainerListView.CollapsedHeight = pnlContainersPlaceHolder.Size.Height;
      m_ContainerListView.ExpandedHeight = 200;
      m_ContainerListView.ControlExpanded += OnExpandingListExpanded;

      Control view = (Control)m_ContainerListView;
      view.Location = pnlContainersPlaceHolder.Location;
      view.Size = pnlContainersPlaceHolder.Size;
      view.TabIndex = 40;
      this.Controls.Add(view);
      view.BringToFront();
    }

    /// <summary>
    /// Documents list: expands to 180 high and 200 wide, opening toward the left; TabIndex 50.
    /// </summary>
    public void SetDocumentsCertificatesAndAuthorisationsListControl(IExpandableListControllerView listView)
    {
      m_DocumentsCertificatesAndAuthorisationsListView = listView;
      m_DocumentsCertificatesAndAuthorisationsListView.CollapsedHeight = pnlDocumentsPlaceHolder.Size.Height;
      m_DocumentsCertificatesAndAuthorisationsListView.ExpandedHeight = 180;
      m_DocumentsCertificatesAndAuthorisationsListView.ExpandedWidth = 200;
      m_DocumentsCertificatesAndAuthorisationsListView.ExpandLeft = true;
      m_DocumentsCertificatesAndAuthorisationsListView.ControlExpanded += OnExpandingListExpanded;

      Control view = (Control)m_DocumentsCertificatesAndAuthorisationsListView;
      view.Location = pnlDocumentsPlaceHolder.Location;
      view.Size = pnlDocumentsPlaceHolder.Size;
      view.TabIndex = 50;
      this.Controls.Add(view);
      view.BringToFront();
    }

    /// <summary>
    /// Fiscal references list: expands to 200; TabIndex 60.
    /// </summary>
    public void SetFiscalReferenceListControl(IExpandableListControllerView listView)
    {
      m_FiscalReferenceListView = listView;
      m_FiscalReferenceListView.CollapsedHeight = pnlFiscalReferencesPlaceHolder.Size.Height;
      m_FiscalReferenceListView.ExpandedHeight = 200;
      m_FiscalReferenceListView.ControlExpanded += OnExpandingListExpanded;

      Control view = (Control)m_FiscalReferenceListView;
      view.Location = pnlFiscalReferencesPlaceHolder.Location;
      view.Size = pnlFiscalReferencesPlaceHolder.Size;
      view.TabIndex = 60;
      this.Controls.Add(view);
      view.BringToFront();
    }

    /// <summary>
    /// Supply chain actors list: expands to 200; TabIndex 70.
    /// </summary>
    public void SetSupplyChainActorListControl(IExpandableListControllerView listView)
    {
      m_SupplyChainActorListView = listView;
      m_SupplyChainActorListView.CollapsedHeight = pnlSupplyChainActorsPlaceHolder.Size.Height;
      m_SupplyChainActorListView.ExpandedHeight = 200;
      m_SupplyChainActorListView.ControlExpanded += OnExpandingListExpanded;

      Control view = (Control)m_SupplyChainActorListView;
      view.Location = pnlSupplyChainActorsPlaceHolder.Location;
      view.Size = pnlSupplyChainActorsPlaceHolder.Size;
      view.TabIndex = 70;
      this.Controls.Add(view);
      view.BringToFront();
    }

    /// <summary>
    /// Additional information list: expands to 180; TabIndex 80.
    /// </summary>
    public void SetAdditionalInformationListControl(IExpandableListControllerView listView)
    {
      m_AddtionalInformationListView = listView;
      m_AddtionalInformationListView.CollapsedHeight = pnlAdditionalInformationPlaceHolder.Size.Height;
      m_AddtionalInformationListView.ExpandedHeight = 180;
      m_AddtionalInformationListView.ControlExpanded += OnExpandingListExpanded;

      Control view = (Control)m_AddtionalInformationListView;
      view.Location = pnlAdditionalInformationPlaceHolder.Location;
      view.Size = pnlAdditionalInformationPlaceHolder.Size;
      view.TabIndex = 80;
      this.Controls.Add(view);
      view.BringToFront();
    }

    /// <summary>
    /// Only the list that raised the event stays open; every other list is collapsed. All seven
    /// fields are used without null checks, so all seven list setters need to have run before any
    /// list can expand.
    /// </summary>
    private void OnExpandingListExpanded(object sender, ControlExpandedEventArgs args)
    {
      if (sender != m_PreviousDocumentListView)
        m_PreviousDocumentListView.CollapseViewIfExpanded();
      if (sender != m_ContainerListView)
        m_ContainerListView.CollapseViewIfExpanded();
      if (sender != m_FiscalReferenceListView)
        m_FiscalReferenceListView.CollapseViewIfExpanded();
      if (sender != m_SupplyChainActorListView)
        m_SupplyChainActorListView.CollapseViewIfExpanded();
      if (sender != m_PackageListView)
        m_PackageListView.CollapseViewIfExpanded();
      if (sender != m_DocumentsCertificatesAndAuthorisationsListView)
        m_DocumentsCertificatesAndAuthorisationsListView.CollapseViewIfExpanded();
      if (sender != m_AddtionalInformationListView)
        m_AddtionalInformationListView.CollapseViewIfExpanded();
    }

    /// <summary>
    /// The handler detaches itself while it moves the position, so its own writes to the box cannot
    /// raise it again. With 5 items: "3" gives position 2; "0" gives position 0 and the text is
    /// reset to "1"; "9" clamps to position 4 and shows 5. An empty box, or an EditValue that is
    /// not a string, fails TryParse and nothing changes.
    /// </summary>
    private void OnItemNumberValidated(object sender, EventArgs e)
    {
      txtItemNumber.Validated -= OnItemNumberValidated;

      int itemOffset;
      if (int.TryParse(txtItemNumber.EditValue as string, out itemOffset))
      {
        if (m_BindingSource.Count >= itemOffset)
        {
          m_BindingSource.Position = (itemOffset == 0) ? 0 : (itemOffset - 1);
          if (itemOffset == 0)
          {
            txtItemNumber.Text = @"1";
          }
        }
        else
        {
          m_BindingSource.Position = m_BindingSource.Count - 1;
          txtItemNumber.EditValue = m_BindingSource.Position + 1;
        }
      }

      txtItemNumber.Validated += OnItemNumberValidated;
    }

    /// <summary>
    /// Moves to the newly added item so it is shown at once; a null item is ignored.
    /// </summary>
    private void OnDeclarationItemAdded(CdsDeclarationItemViewObject itemviewobject)
    {
      if (itemviewobject == null)
        return;
      m_BindingSource.Position = m_BindingSource.IndexOf(itemviewobject);
    }

    /// <summary>
    /// Only the list views that were actually set are detached, hence the null checks.
    /// </summary>
    public void Teardown()
    {
      UnbindControls();
      if (m_FiscalReferenceListView != null)
        m_FiscalReferenceListView.ControlExpanded -= OnExpandingListExpanded;
      if (m_ContainerListView != null)
        m_ContainerListView.ControlExpanded -= OnExpandingListExpanded;
      if (m_SupplyChainActorListView != null)
        m_SupplyChainActorListView.ControlExpanded -= OnExpandingListExpanded;
      if (m_PackageListView != null)
        m_PackageListView.ControlExpanded -= OnExpandingListExpanded;
      if (m_PreviousDocumentListView != null)
        m_PreviousDocumentListView.ControlExpanded -= OnExpandingListExpanded;
      if (m_DocumentsCertificatesAndAuthorisationsListView != null)
        m_DocumentsCertificatesAndAuthorisationsListView.ControlExpanded -= OnExpandingListExpanded;
      if (m_AddtionalInformationListView != null)
        m_AddtionalInformationListView.ControlExpanded -= OnExpandingListExpanded;
    }

    /// <summary>
    /// Both interface Validate methods run ContainerControl.Validate. It raises validation on the
    /// focused editor, which also commits OnValidation bindings, and returns the result.
    /// </summary>
    bool ICdsExportDeclarationItemView.Validate()
    {
      return this.Validate();
    }

    bool IValidatableView.Validate()
    {
      return this.Validate();
    }

    /// <summary>
    /// Right-aligned against this control's width, so with the designer width of 988 it starts at x
    /// 218, just under the toolbar. The top-right anchor keeps it at the right edge on resize. If
    /// the control does not implement IExpandingItemListView, the items button does nothing.
    /// </summary>
    public void SetItemSummaryControl(object control)
    {
      Control itemsListControl = (Control)control;
      itemsListControl.Location = new Point(this.Width - 770, 26);
      itemsListControl.Size = new Size(770, 0);
      itemsListControl.Anchor = AnchorStyles.Top | AnchorStyles.Right;
      itemsListControl.TabStop = false;
      Controls.Add(itemsListControl);
      m_ItemsListView = itemsListControl as IExpandingItemListView;
    }

    #endregion

    #region Public Member Methods
    /// <summary>
    /// To toggle the readonly state off the controls on the screen
    /// </summary>
    /// <param name="isEditable"></param>
    public void ToggleReadOnlyState(bool isEditable)
    {
      // The recursion reaches only editors. Bar items and SimpleButtons are not BaseEdit, so the
      // add and delete buttons and the two expand buttons are switched here.
      ToggleControlsReadOnly(Controls, isEditable);

      btnAddItem.Enabled = isEditable;
      btnDeleteItem.Enabled = isEditable;

      btnExpandCpcProcedures.Enabled = isEditable;
      btnToggleCommodityCodesList.Enabled = isEditable;
    }


    /// <summary>
    /// Hides the worksheet submenu, both of its entries and the P&amp;R check button.
    /// </summary>
    public void SetupTemplateControls()
    {
      bsuWorksheetMenu.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
      btnImportFromWorksheet.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
      btnViewTransitionalData.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
      btnValidate.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
    }

    /// <summary>
    /// Each label's Tag, such as "Gross-Mass", is looked up in the dictionary. A found non-empty
    /// value replaces the caption; labels with no match keep their designer text.
    /// </summary>
    public void UpdateViewLabelCaptionsToUseDataElements(IDictionary<string, string> dataElementNames)
    {
      SetLabelCaptions(Controls,dataElementNames);
    }

    private void SetLabelCaptions(Control.ControlCollection controls, IDictionary<string, string> dataElementNames)
    {
      foreach (Control control in controls)
      {
        SetLabelCaption(control, dataElementNames);
      }
    }

    private void SetLabelCaption(Control control, IDictionary<string, string> dataElementNames)
    {
      // TableLayoutPanel derives from Panel, so both kinds of container are searched. The method
      // returns after recursing, so a container is never handled as a label.
      if (control is TableLayoutPanel || control is Panel)
      {
        SetLabelCaptions(control.Controls, dataElementNames);
        return;
      }

      Label label = control as Label;
      if (label != null)
      {
        string newLabelCaption = GetNewLabelCaption(label.Tag as string, dataElementNames);
        if (!String.IsNullOrEmpty(newLabelCaption))
        {
          label.Text = newLabelCaption;
        }
        return;
      }

      DevExpress.XtraEditors.LabelControl labelControl = control as DevExpress.XtraEditors.LabelControl;
      if (labelControl != null)
      {
        string newLabelCaption = GetNewLabelCaption(labelControl.Tag as string, dataElementNames);
        if (!String.IsNullOrEmpty(newLabelCaption))
        {
          labelControl.Text = newLabelCaption;
        }
      }
    }

    /// <summary>
    /// Returns null for a null or empty tag or an unknown key. The caller also treats an empty
    /// dictionary value as "keep the caption".
    /// </summary>
    private string GetNewLabelCaption(string controlTag, IDictionary<string, string> dataElementNames)
    {
      if (String.IsNullOrEmpty(controlTag))
      {
        return null;
      }

      string newLabelCaption;
      if (dataElementNames.TryGetValue(controlTag, out newLabelCaption))
      {
        return newLabelCaption;
      }

      return null;
    }

    public void ApplyTraderDressRehearsalColourScheme()
    {
      barAndDockingController1.LookAndFeel.UseDefaultLookAndFeel = false;
    }

    /// <summary>
    /// Hides the worksheet submenu, the favourites button and the P&amp;R check for declaration
    /// data loaded this way.
    /// </summary>
    public void ConfigureViewForOleDeclarationData()
    {
      bsuWorksheetMenu.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
      //hide worksheet menu else users will select item attributes from the tree which will only populate the worksheet and not the declaration
      barBtnItemFavourites.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
      btnValidate.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
    }

    #endregion

    #region Private Member Methods
    /// <summary>
    /// Indiviual method used for recurssion purposes
    /// </summary>
    /// <param name="control">Control from the screen</param>
    /// <param name="isEditable">State either editable or readonly</param>
    private void ToggleControlsReadOnly(Control.ControlCollection controls, bool isEditable)
    {
      foreach (Control control in controls)
      {
        ToggleControlReadOnly(control, isEditable);
      }
    }

    /// <summary>
    /// Individual method used for recurssion purposes
    /// </summary>
    /// <param name="control">Control from the screen</param>
    /// <param name="isEditable">State either editable or readonly</param>
    private void ToggleControlReadOnly(Control control, bool isEditable)
    {
      // Only TableLayoutPanel is searched, not plain Panel, so controls hosted in the placeholder
      // panels are not switched. The navigator and item number box are skipped so the user can
      // still move between items when the view is read-only. Editors are disabled rather than made
      // read-only.
      if (control is TableLayoutPanel)
      {
        ToggleControlsReadOnly(control.Controls, isEditable);
        return;
      }

      if (control == navDevExpress || control == txtItemNumber)
      {
        return;
      }

      BaseEdit baseEdit = control as BaseEdit;
      if (baseEdit != null)
      {
        baseEdit.Enabled = isEditable;
      }
    }

    /// <summary>
    /// Event Handler for Selected Values Changed
    /// </summary>
    /// <param name="sender">ComboBoxEdit which invokes this event</param>
    /// <param name="e">Arguments Passed to this event</param>
    private void OnComboBoxSelectedChanged(object sender, EventArgs e)
    {
      // Keeps only the first character of the chosen or pasted text, so a display entry such as "3
      // xyz" becomes "3", which fits the one-character mask.
      ComboBoxEdit comboBoxEdit = sender as ComboBoxEdit;
      if (comboBoxEdit == null)
      {
        return;
      }

      // We handle the scenario where pasting a value from the clipboard to a combo box 
      // cause length exceptions as we can only pick one character out of a list
      if (String.IsNullOrEmpty(comboBoxEdit.Text))
      {
        return;
      }

      // we cut out from index 0 to 1 characters from the pasted string so not to overflow maxchar
      comboBoxEdit.Text = comboBoxEdit.Text.Substring(0, 1);
    }

    /// <summary>
    /// Subscribed by the nature of transaction combo only. Before each popup it writes a 500 by 170
    /// size into the repository item's non-public property store under "ComboPopupSize", so the
    /// popup opens at that size. If the reflected property is not found, the null-conditional
    /// yields null and nothing is changed.
    /// </summary>
    private void OnPopup(object sender, CancelEventArgs e)
    {
      ComboBoxEdit c = (ComboBoxEdit)sender;
      HybridDictionary ps = (HybridDictionary)typeof(RepositoryItem).GetProperty("PropertyStore", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(c.Properties, null);
      if (ps != null)
        ps["ComboPopupSize"] = new Size(500, 170);
    }

    private void OnExpandItemsClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      if (m_ItemsListView == null)
        return;
      m_ItemsListView.ToggleExpandCollapseView();
    }

    /// <summary>
    /// Clears the text
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnComboBoxButtonClicked(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
    {
      // Index 0 is the glyph button the designer adds first to both combos; index 1 is the
      // drop-down arrow, which the designer sets as the action button. Only the glyph button
      // clears the value.
      if (e.Button.Index != 0)
      {
        return;
      }

      ComboBoxEdit comboBoxEdit = sender as ComboBoxEdit;
      if (comboBoxEdit == null)
      {
        return;
      }

      comboBoxEdit.EditValue = string.Empty;
    }

    /// <summary>
    /// Validation routine for text boxes so that empty values get written to the cds 
    /// file as empty attributes which will trigger mandatory field error messages 
    /// in web portal
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void OnTextBoxValidating(object sender, CancelEventArgs e)
    {
      // Only an empty text box is changed. Setting EditValue to null makes the bound property
      // receive null instead of an empty or zero value.
      TextboxCore textBox = sender as TextboxCore;
      if (textBox == null || !String.IsNullOrEmpty(textBox.Text))
      {
        return;
      }

      textBox.EditValue = null;
    }

    private void OnComboBoxValidating(object sender, CancelEventArgs e)
    {
      // Same rule for combos; in the designer only the nature of transaction combo is wired to
      // this handler.
      ComboBoxEdit textBox = sender as ComboBoxEdit;
      if (textBox == null || !String.IsNullOrEmpty(textBox.Text))
      {
        return;
      }

      textBox.EditValue = null;
    }

    private void OnItemPriceValidated(object sender, EventArgs e)
    {
      // After the price box validates, the committed price is brought in line with ItemPrice. The
      // assignment is skipped when the two already match.
      CdsDeclarationItemViewObject itemViewObject = m_BindingSource.Current as CdsDeclarationItemViewObject;
      if (itemViewObject == null)
      {
        return;
      }
      if (itemViewObject.ItemPriceCommittedValue != itemViewObject.ItemPrice)
      {
        itemViewObject.ItemPriceCommittedValue = itemViewObject.ItemPrice;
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
    /// Both key events call this, and only the Down arrow acts. The IsPopupOpen check stops the
    /// second event from opening the popup again.
    /// </summary>
    private static void ShowPopup(object sender, KeyEventArgs e)
    {
      if (e.KeyCode != Keys.Down)
        return;

      var comboBox = sender as ComboBoxEdit;
      if (comboBox == null)
        return;

      if (!comboBox.IsPopupOpen)
        comboBox.ShowPopup();
    }
    #endregion
  }
}
