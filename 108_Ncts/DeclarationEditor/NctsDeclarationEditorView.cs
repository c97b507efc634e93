/*
 * Provides the WinForms editor screen for an NCTS declaration, a passive view that a presenter
 * fills and drives. The presenter hands itself over through SetPresenter, attaches three binding
 * sources through SetupBindings, and fills lookup lists through the Apply*ListBuilder methods. It
 * also supplies grid and party controls, which AddGrid and HostParty place into panels or expand
 * containers. An embedded security editor control receives the presenter, the header binding
 * source, the routing grid and the security parties. OnResize lays out the header and item areas
 * in code, SetViewState locks or unlocks the editors recursively, and HostClosed detaches
 * everything before notifying the presenter.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Ncts.Properties;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms.CoreControls;
using CYRETIX.Sequoia.Controls.WinForms.Notification;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTab;
using FensaFen.Persistence;
using FensaFen.UI.WinForms;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders;
using INotificationManager = CYRETIX.Sequoia.Controls.WinForms.Notification.INotificationManager;

namespace CYRETIX.Sequoia.Client.Ncts.DeclarationEditor {
  public partial class NctsDeclarationEditorView : BaseAsynchronousDataView, INctsDeclarationEditorView {
    /// <summary>
    /// Caption reported by GetViewInfo; it stays null until SetFormCaption is called, so the
    /// caption must be set before the host asks for view info.
    /// </summary>
    private string m_FormCaption;
    private bool m_IsSecurityInfoExpanded;
    /// <summary>
    /// Created in SetupSecurityControlPanel during construction, so every later method that
    /// forwards to it can rely on it being non-null.
    /// </summary>
    private NctsSecurityEditorControl m_NctsSecurityEditorControl;

    private IContainer components;
    private BarManager bmDeclaration;
    private Bar barMainMenu;
    private BarDockControl barDockControlTop;
    private BarDockControl barDockControlBottom;
    private BarDockControl barDockControlLeft;
    private BarDockControl barDockControlRight;
    private BarButtonItem tbnSave;
    private BarButtonItem tbnSend;
    private BarButtonItem tbnDelete;
    private BarButtonItem tbnErrors;
    private BarButtonItem tbnPrint;
    private Panel pnlHeaderBackground;
    private TableLayoutPanel tlpHeaderTableLayoutPanel;
    private DataBoundLabel dblLrn;
    private LabelControl lblLrn;
    private DataBoundLabel dblStatus;
    private LabelControl lblStatus;
    private DataBoundLabel dblMrn;
    private LabelControl lblMrn;
    private XtraTabControl tabDeclarationDetail;
    private XtraTabPage tpgDeclarationHeader;
    private XtraTabPage tpgDeclarationItem;
    private TableLayoutPanel tlpHeaderControls;
    private ExpandDownContainerControl edcConsignor;
    private ExpandDownContainerControl edcConsignee;
    private ExpandDownContainerControl edcPrincipal;
    private LabelControl lblDatelimit;
    private LabelControl lblProcedure;
    private LabelControl lblDeclarationType;
    private LabelControl lblReadOnlyLrn;
    private LabelControl lblDispatchCountry;
    private LabelControl lblDestinationCountry;
    private LabelControl lblContainerised;
    private LabelControl lblDepartureTransportIdentification;
    private LabelControl lblDepartureTransportCountry;
    private LabelControl lblBorderTransportidentification;
    private LabelControl lblBorderTransportCountry;
    private LabelControl lbltransportModeAtborder;
    private LabelControl lblInlandtransportMode;
    private LabelControl lblAuthorisedlocation;
    private LabelControl lblAggreedlocation;
    private LabelControl lblCustomsSubPlace;
    private LabelControl lblTotalGrossMass;
    private LabelControl lblTirHolderIdentification;
    private LabelControl lblRepresentativeName;
    private LabelControl lblRepresentativeCapicity;
    private LabelControl lblDepartureoffice;
    private LabelControl lblDestinationOffice;
    private LabelControl lblDeclarationPlace;
    private LabelControl lblDeclarationDate;
    private LookUpEdit lueProcedure;
    private LookUpEdit lueDeclarationType;
    internal EntityLookupControl elcDispatchCountry;
    private TextboxCore txtLrnReadOnly;
    internal EntityLookupControl elcDestinationCountry;
    private TextboxCore txtDepartureTransportIdentification;
    internal EntityLookupControl elcDepartureTransportCountry;
    internal EntityLookupControl elcBorderTransportCountry;
    private TextboxCore txtBorderTransportidentification;
    private LookUpEdit lueBorderTransportMode;
    private LookUpEdit lueInlandTrnasportMode;
    private TextboxCore txtAuthorisedLocation;
    private TextboxCore txtTotalGrossMass;
    private TextboxCore txtCustomsSubPlace;
    private TextboxCore txtAgreedLocationCode;
    private TextboxCore txtAgreedLocation;
    internal DateEdit dteDateLimit;
    internal EntityLookupControl elcDepartureOffice;
    internal EntityLookupControl elcDestinationOffice;
    private TextboxCore txtDeclarationPlace;
    private Panel pnlGuarantees;
    private Panel pnlTransitOffices;
    internal DateEdit dteDeclarationDate;
    private Panel pnlSeals;
    private SplitContainerControl sccItemSplitContainerControl;
    private TableLayoutPanel tlpItemLayout;
    private Panel pnlItems;
    private LabelControl lblItemDeclarationType;
    private LookUpEdit lueItemDeclarationType;
    internal EntityLookupControl elcItemDispatchCountry;
    internal ButtonEditCore beCommodityCode;
    internal EntityLookupControl elcItemDestinationCountry;
    private Panel pnlSpecialMentions;
    private Panel pnlProducedDocuments;
    private Panel pnlPreviousAdministrativeReferences;
    internal MemoEdit memGoodsDescription;
    private TextboxCore txtGrossMass;
    private TextboxCore txtNetMass;
    private LabelControl lblItemDispatchCountry;
    private LabelControl lblItemDestinationCountry;
    private LabelControl lblCommodityCode;
    private LabelControl lblItemDescription;
    private LabelControl lblGrossMass;
    private LabelControl lblNetMass;
    private Panel pnlPackages;
    private Panel pnlSensitiveGoods;
    private Panel pnlContainers;
    private ExpandUpContainerControl eucItemConsignor;
    private ExpandUpContainerControl eucItemConsignee;
    private ControlBindingManager cbmNctsDeclaration;
    private ControlBindingManager cbmNctsDeclarationItem;
    private YesNoNullDropDownBox ynnContainerised;
    private TextboxCore txtRepresentativeName;
    private TextboxCore txtRepresentativeCapacity;
    private TextboxCore txtTirHolderIdentification;
    private RegExMaskExtenderProvider regExMaskProvider;
    private ControlBindingManager cbmNctsDeclarationHeader;
    private XtraScrollableControl xtraScrollableControl1;
    private NotificationManager notificationManager;
    private LabelControl lblDeclarantIdentity;
    private TextboxCore txtDeclarantIdentity;
    private SimpleButton btnToggleSecurityInfomration;
    private LabelControl lblSecurityInformation;
    private ImageList imlSecurityInfo;
    private Panel pnlSecurityPanel;
    private LabelControl lblTransportChargesMop;
    private LabelControl lblUnDangerousGoods;
    private LabelControl lblCommercialRefNo;
    private LookUpEdit lueTransportChargesMop;
    private TextboxCore txtUnDangerousGoods;
    private TextboxCore txtCommercialRefNo;
    private ExpandUpContainerControl eucItemSecurityConsignee;
    private ExpandUpContainerControl eucItemSecurityConsignor;
    private TextboxCore txtTotalNumberOfPackages;
    private LabelControl lblTotalPackages;

    /// <summary>
    /// Hides the base member with new; it is assigned only in SetPresenter.
    /// </summary>
    public new INctsEditorPresenter<NctsDeclaration> EditorPresenter { get; private set; }
    /// <summary>
    /// Casts the stored presenter back to the declaration presenter type, which always succeeds
    /// because SetPresenter only accepts that type; before SetPresenter it yields null, so
    /// HostClosing and HostClosed require SetPresenter to have run.
    /// </summary>
    protected INctsDeclarationEditorPresenter Presenter { get { return (INctsDeclarationEditorPresenter) EditorPresenter; } }

    public INotificationManager ValidationNotification { get { return notificationManager; } }
    
    /// <summary>
    /// Setup runs after InitializeComponent, because each step below touches designer-created
    /// controls such as the office lookups, the image list and the security panel.
    /// </summary>
    public NctsDeclarationEditorView(IUnityContainer unityContainer) : base(unityContainer) {
      InitializeComponent();

      elcDepartureOffice.SetCodeBoxWidth(90);
      elcDestinationOffice.SetCodeBoxWidth(90);

      // Layout is recalculated in code on every resize; OnPresenterReady also calls the handler
      // directly once the presenter has finished.
      Resize += OnResize;

      // The order of Add fixes the image indices: 0 is the down arrow and 1 the up arrow; index 0
      // is selected initially.
      imlSecurityInfo.Images.Add(Resources.bullet_arrow_down);          
      imlSecurityInfo.Images.Add(Resources.bullet_arrow_up);
      btnToggleSecurityInfomration.ImageList = imlSecurityInfo;
      btnToggleSecurityInfomration.ImageIndex = 0;
      // Must run in the constructor, since SetPresenter, SetupBindings and HostParty forward to
      // the security control it creates.
      SetupSecurityControlPanel();
    }
    
    /// <summary>
    /// Builds the keyed settings the host reads to size and present the window; the caption is
    /// whatever SetFormCaption stored before this call.
    /// </summary>
    public IViewInfo GetViewInfo() {
      IViewInfo viewInfo = new ViewInfo();
      viewInfo.Add("info://caption", m_FormCaption);
      viewInfo.Add("info://requestedSize", new Size(1187, 730));
      viewInfo.Add("info://minimumSize", new Size(1193, 762));
      viewInfo.Add("info://showMaximiseBox", true);
      viewInfo.Add("info://showMinimiseBox", true);
      viewInfo.Add("info://showInTaskBar", true);
      viewInfo.Add("info://viewTypeName", "view://ncts/declarationEditorView/");

      return viewInfo;
    }

    /// <summary>
    /// The panel is given a fixed location and size and added to the view's own Controls rather
    /// than to a tab page, so it floats over the form; its Left is recomputed on every resize.
    /// </summary>
    private void SetupSecurityControlPanel() {
      
      pnlSecurityPanel.Location = new Point(498, 173);
      pnlSecurityPanel.Size = new Size(604, 386);
      m_NctsSecurityEditorControl = new NctsSecurityEditorControl();
      pnlSecurityPanel.Controls.Add(m_NctsSecurityEditorControl);
      m_NctsSecurityEditorControl.Dock = DockStyle.Fill;

      Controls.Add(pnlSecurityPanel);
      // Anchoring to Top alone does not keep the horizontal position, which is why
      // MaintainSecurityControlPanelPositionOnResize resets Left.
      pnlSecurityPanel.Anchor = AnchorStyles.Top;
      pnlSecurityPanel.TabStop = false;
    }

    /// <summary>
    /// Passes the cancel flag by reference so the presenter can set it to true and keep the host
    /// open.
    /// </summary>
    public void HostClosing(ref bool cancel) {
      Presenter.HostClosing(ref cancel);
    }

    /// <summary>
    /// Teardown order: binding sources are cleared first, then the security control closes, then
    /// every command binder attached to toolbar items, the commodity code button edit and the
    /// entity lookups is unbound, and the presenter is told last.
    /// </summary>
    public void HostClosed() {
      cbmNctsDeclaration.BindingSource = null;
      cbmNctsDeclarationHeader.BindingSource = null;
      cbmNctsDeclarationItem.BindingSource = null;
      m_NctsSecurityEditorControl.HostClosed();

      BarItemClickedCommandBinder.Unbind(tbnSave);
      BarItemClickedCommandBinder.Unbind(tbnSend);
      BarItemClickedCommandBinder.Unbind(tbnDelete);
      BarItemClickedCommandBinder.Unbind(tbnErrors);
      BarItemClickedCommandBinder.Unbind(tbnPrint);

      ButtonEditLookupKeyPressCommandBinder.Unbind(beCommodityCode);
      ButtonEditButtonClickedCommandBinder.Unbind(beCommodityCode);

      LookupControlShowLookupCommandBinder.Unbind(elcDispatchCountry);
      LookupControlShowLookupCommandBinder.Unbind(elcDestinationCountry);
      LookupControlShowLookupCommandBinder.Unbind(elcDepartureTransportCountry);
      LookupControlShowLookupCommandBinder.Unbind(elcBorderTransportCountry);
      LookupControlShowLookupCommandBinder.Unbind(elcDepartureOffice);
      LookupControlShowLookupCommandBinder.Unbind(elcDestinationOffice);
      LookupControlShowLookupCommandBinder.Unbind(elcItemDispatchCountry);
      LookupControlShowLookupCommandBinder.Unbind(elcItemDestinationCountry);

      Presenter.HostClosed();
    }

    /// <summary>
    /// The presenter is stored and passed to the security control before BindCommands runs, so the
    /// command binding happens only after both the view and the security control hold the
    /// presenter.
    /// </summary>
    public void SetPresenter(INctsDeclarationEditorPresenter presenter) {
      EditorPresenter = presenter;
      m_NctsSecurityEditorControl.SetPresenter(presenter);
      BindCommands();
    }

    public void SetFormCaption(string formCaption) {
      m_FormCaption = formCaption;
    }

    /// <summary>
    /// The header binding source is shared by the header binding manager and the security control;
    /// BindControls runs only after all three managers have their sources.
    /// </summary>
    public void SetupBindings(BindingSource declarationBindingSource, BindingSource headerBindingSource, BindingSource itemBindingSource) {
      cbmNctsDeclaration.BindingSource = declarationBindingSource;
      cbmNctsDeclarationHeader.BindingSource = headerBindingSource;
      cbmNctsDeclarationItem.BindingSource = itemBindingSource;
      m_NctsSecurityEditorControl.SetBindingSource(headerBindingSource);

      BindControls();
    }

    /// <summary>
    /// The list builder fills lookup lists against the declaration binding manager; the header and
    /// item variants below do the same for their managers.
    /// </summary>
    public void ApplyDeclarationListBuilder(IListBuilder listBuilder) {
      listBuilder.BuildList(cbmNctsDeclaration);
    }

    public void ApplyHeaderListBuilder(IListBuilder listBuilder) {
      listBuilder.BuildList(cbmNctsDeclarationHeader);
    }

    /// <summary>
    /// Security lists are forwarded to the security control instead of being built against a
    /// manager here.
    /// </summary>
    public void ApplySecurityListBuilder(IListBuilder listBuilder) {
      m_NctsSecurityEditorControl.ApplyDeclarationListBuilder(listBuilder);
    }

    public void ApplyItemListBuilder(IListBuilder listBuilder) {
      listBuilder.BuildList(cbmNctsDeclarationItem);
    }

    /// <summary>
    /// Maps each grid type to its placeholder panel, where the control is docked to fill.
    /// RoutingCountries and any other unlisted value throw ArgumentOutOfRangeException here;
    /// routing goes through SetRoutingPanelControl instead.
    /// </summary>
    public void AddGrid(Control control, NctsDeclarationGridType gridType) {
      switch (gridType) {
        case NctsDeclarationGridType.Seals:
          AddControlToPanel(pnlSeals, control);
          break;
        case NctsDeclarationGridType.TransitOffices:
          AddControlToPanel(pnlTransitOffices, control);
          break;
        case NctsDeclarationGridType.Guarantees:
          AddControlToPanel(pnlGuarantees, control);
          break;
        case NctsDeclarationGridType.Items:
          AddControlToPanel(pnlItems, control);
          break;
        case NctsDeclarationGridType.PreviousAdministrativeReferences:
          AddControlToPanel(pnlPreviousAdministrativeReferences, control);
          break;
        case NctsDeclarationGridType.ProducedDocuments:
          AddControlToPanel(pnlProducedDocuments, control);
          break;
        case NctsDeclarationGridType.Packages:
          AddControlToPanel(pnlPackages, control);
          break;
        case NctsDeclarationGridType.SpecialMentions:
          AddControlToPanel(pnlSpecialMentions, control);
          break;
        case NctsDeclarationGridType.Containers:
          AddControlToPanel(pnlContainers, control);
          break;
        case NctsDeclarationGridType.SensitiveGoods:
          AddControlToPanel(pnlSensitiveGoods, control);
          break;
        default:
          throw new ArgumentOutOfRangeException("gridType");
      }
    }

    /// <summary>
    /// The routing grid lives inside the security control, so it is forwarded with the
    /// RoutingCountries grid type.
    /// </summary>
    public void SetRoutingPanelControl(Control control) {
      m_NctsSecurityEditorControl.AddGrid(control, NctsDeclarationGridType.RoutingCountries);
    }

    public void OnPresenterReady() {
      // The sender and event arguments are ignored by OnResize, so nulls are acceptable; this
      // applies the layout once after the presenter is ready.
      OnResize(null, null);
    }

    public void SetViewState(NctsDeclarationViewState viewState) {
      // Only the Locked state makes the editors read-only; every other state makes them editable.
      ToggleReadOnly(Controls, viewState == NctsDeclarationViewState.Locked);
    }

    /// <summary>
    /// Walks the control tree. Entity lookups and both expand container kinds use their own
    /// read-only API and are not descended into. Any other control is checked against every type
    /// test below, so one control can match several: containers, table layouts and panels are
    /// recursed into, and editors are locked.
    /// </summary>
    private void ToggleReadOnly(Control.ControlCollection controls, bool readOnly) {
      foreach (Control c in controls) {
        if (c is EntityLookupControl) {
          ((EntityLookupControl)c).ReadOnly = readOnly;
        }
        else if (c is ExpandUpContainerControl) {
          ((ExpandUpContainerControl)c).SetReadOnly(readOnly);
        }
        else if (c is ExpandDownContainerControl) {
          ((ExpandDownContainerControl)c).SetReadOnly(readOnly);
        }
        else {
          // A container named "NctsSecurityEditorControl" is not descended into, leaving the
          // embedded security editor's controls untouched by this walk.
          if (c is ContainerControl && c.Name != "NctsSecurityEditorControl") {
            ToggleReadOnly(((ContainerControl) c).Controls, readOnly);
          }
          if (c is TableLayoutPanel) {
            ToggleReadOnly(((TableLayoutPanel) c).Controls, readOnly);
          }
          if (c is Panel) {
            ToggleReadOnly(((Panel)c).Controls, readOnly);
          }
          // Besides being read-only, a locked editor loses its tab stop, so keyboard navigation
          // skips it; unlocking restores both.
          if (c is BaseEdit) {
            ((BaseEdit) c).Properties.ReadOnly = readOnly;
            ((BaseEdit) c).TabStop = !readOnly;
          }
          // Read-only alone would leave the drop-down buttons clickable, so each editor button is
          // disabled while locked.
          if (c is LookUpEdit) {
            foreach (EditorButton editorButton in ((LookUpEdit) c).Properties.Buttons) {
              editorButton.Enabled = !readOnly;
            }
          }
          // Button edits such as the commodity code field also have their buttons disabled, so
          // lookups cannot be opened while locked.
          if (c is ButtonEdit) {
            foreach (EditorButton editorButton in ((ButtonEdit)c).Properties.Buttons) {
              editorButton.Enabled = !readOnly;
            }
          }
        }
      }
    }

    /// <summary>
    /// Header parties go into the expand-down containers and item parties into the expand-up
    /// containers. The three security party types are forwarded to the security control; any other
    /// value throws ArgumentOutOfRangeException.
    /// </summary>
    public void HostParty(Control control, NctsPartyTypeEnum partyType) {
      switch (partyType) {
        case NctsPartyTypeEnum.HeaderConsignor:
          edcConsignor.SetHostedControl(control);
          break;
        case NctsPartyTypeEnum.HeaderConsignee:
          edcConsignee.SetHostedControl(control);
          break;
        case NctsPartyTypeEnum.HeaderPrincipal:
          edcPrincipal.SetHostedControl(control);
          break;
        case NctsPartyTypeEnum.ItemConsignor:
          eucItemConsignor.SetHostedControl(control);
          break;
        case NctsPartyTypeEnum.ItemConsignee:
          eucItemConsignee.SetHostedControl(control);
          break;
        case NctsPartyTypeEnum.ItemSecurityConsignor:
          eucItemSecurityConsignor.SetHostedControl(control);
          break;
        case NctsPartyTypeEnum.ItemSecurityConsignee:
          eucItemSecurityConsignee.SetHostedControl(control);
          break;
        case NctsPartyTypeEnum.SecurityConsignee:
        case NctsPartyTypeEnum.SecurityConsignor:
        case NctsPartyTypeEnum.SecurityCarrier:
          m_NctsSecurityEditorControl.HostParty(control, partyType);
          break;
        default:
          throw new ArgumentOutOfRangeException("partyType");
      }
    }

    private void AddControlToPanel(Panel panel, Control controlToAdd) {
      // Layout is suspended around the add and the dock change, so the view recomputes its layout
      // once rather than after each step.
      SuspendLayout();
      panel.Controls.Add(controlToAdd);
      controlToAdd.Dock = DockStyle.Fill;
      ResumeLayout();
    }

    private void OnResize(object sender, EventArgs e) {
      // Skipped in the designer so that the code-driven positions do not override the designer's
      // layout.
      if (DesignMode) return;

      int controllingWidth = Width;
      ResizeHeader(controllingWidth);
      MaintainSecurityControlPanelPositionOnResize();
      ResizeItem();
    }

    private void MaintainSecurityControlPanelPositionOnResize() {
      // Keeps the floating security panel 15 pixels right of the toggle button; for example, a
      // button whose Right is 480 puts the panel's Left at 495.
      pnlSecurityPanel.Left = btnToggleSecurityInfomration.Right + 15;
    }

    /// <summary>
    /// Lays out the lower half of the item split container: the item fields on top, then three
    /// columns below them. The containers panel sits at the left and the sensitive goods panel at
    /// the right, each with a fixed width. Between them, the consignor and consignee pairs are
    /// stacked with the security pair at the bottom.
    /// </summary>
    private void ResizeItem() {
      const int additional_horizontal_padding = 4;

      // Three quarters of Panel2's height, first rounded down to a multiple of 4, minus 24; for a
      // height of 402, (402 - 2) / 4 * 3 - 24 = 276.
      tlpItemLayout.Height = ((sccItemSplitContainerControl.Panel2.Height - sccItemSplitContainerControl.Panel2.Height % 4) / 4 * 3) - 24;
      

      pnlContainers.Width = 170;
      pnlSensitiveGoods.Width = 205;

      // The width left after the two fixed panels and 24 pixels of gaps is split in half with
      // integer division; for a Panel2 width of 1000, (1000 - 399) / 2 = 300.
      int consignorConsigneeWidth =
        Convert.ToInt32((sccItemSplitContainerControl.Panel2.Width - (pnlContainers.Width + pnlSensitiveGoods.Width + 24))/2);

      eucItemConsignor.Width = consignorConsigneeWidth;
      eucItemConsignee.Width = consignorConsigneeWidth;

      eucItemSecurityConsignor.Width = consignorConsigneeWidth;
      eucItemSecurityConsignee.Width = consignorConsigneeWidth;

      // With the example widths, the columns start at 6 (containers), 180 (consignor and security
      // consignor), 484 (consignee and security consignee) and 788 (sensitive goods), with 4
      // pixels between columns.
      pnlContainers.Left = 6;
      eucItemConsignor.Left = pnlContainers.Left + pnlContainers.Width + additional_horizontal_padding;
      eucItemConsignee.Left = eucItemConsignor.Left + eucItemConsignor.Width + additional_horizontal_padding;
      
      eucItemSecurityConsignor.Left = pnlContainers.Left + pnlContainers.Width + additional_horizontal_padding;
      eucItemSecurityConsignee.Left = eucItemSecurityConsignor.Left + eucItemSecurityConsignor.Width + additional_horizontal_padding;

      pnlSensitiveGoods.Left = eucItemConsignee.Left + eucItemConsignee.Width + additional_horizontal_padding;

      pnlContainers.Top = tlpItemLayout.Top + tlpItemLayout.Height + 8;

      const int vertical_padding = 8;
      // The security parties are bottom-aligned 8 pixels above Panel2's bottom; for a height of
      // 402 and a party height of 100, Top is 294.
      eucItemSecurityConsignor.Top = sccItemSplitContainerControl.Panel2.Height - eucItemSecurityConsignor.Height - vertical_padding;
      eucItemSecurityConsignee.Top = sccItemSplitContainerControl.Panel2.Height - eucItemSecurityConsignee.Height - vertical_padding;

      // The ordinary parties sit directly above the security parties with a 12 pixel offset; in
      // the same example, with both heights 100, Top is 402 - 100 - 100 - 12 = 190.
      eucItemConsignor.Top = sccItemSplitContainerControl.Panel2.Height - eucItemConsignor.Height - eucItemSecurityConsignor.Height - (vertical_padding + 4);
      eucItemConsignee.Top = sccItemSplitContainerControl.Panel2.Height - eucItemConsignee.Height -eucItemSecurityConsignee. Height - (vertical_padding + 4);

      pnlSensitiveGoods.Top = tlpItemLayout.Top + tlpItemLayout.Height + 8;

      // The containers and sensitive goods panels stretch from 8 pixels below the item fields to 8
      // pixels above Panel2's bottom.
      pnlContainers.Height = sccItemSplitContainerControl.Panel2.Height - pnlContainers.Top - 8;
      pnlSensitiveGoods.Height = sccItemSplitContainerControl.Panel2.Height - pnlSensitiveGoods.Top - 8;
    }

    /// <summary>
    /// Splits the view's width into three equal party panels across the header, each 12 pixels
    /// narrower than its third and separated by 4 pixels.
    /// </summary>
    private void ResizeHeader(int controllingWidth) {
      const int padding = 12;

      // The width is rounded down to a multiple of 3 first; for a width of 1187, 1185 / 3 - 12 =
      // 383, which puts the panels' Left at 4, 391 and 778.
      int panelWidth = ((controllingWidth - (controllingWidth % 3)) / 3) - padding;

      edcConsignor.Width = panelWidth;
      edcConsignee.Width = panelWidth;
      edcPrincipal.Width = panelWidth;

      edcConsignor.Left = 4;
      edcConsignee.Left = edcConsignor.Left + panelWidth + 4;
      edcPrincipal.Left = edcConsignee.Left + panelWidth + 4;

      edcConsignor.Top = 8;
      edcConsignee.Top = 8;
      edcPrincipal.Top = 8;
    }
  }
}
