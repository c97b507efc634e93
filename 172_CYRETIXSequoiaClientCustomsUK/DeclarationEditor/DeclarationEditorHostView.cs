/*
 * Hosts the editor for one declaration: a toolbar, a strip of read-only header labels, and two tab
 * pages that receive header and item controls from outside. Setting Presenter binds most toolbar
 * buttons to the presenter's commands, and each click passes the binding source's current object
 * as the parameter. SetBindingSource must run before any click, since commands, Send and the
 * labels all read the declaration from cbmHostView. The caption lives in m_ViewCaption and is
 * reported through GetViewInfo, except after ISD conversion, when it is written straight to the
 * top-level window. HostClosed detaches bindings and disposes the binding manager before telling
 * the presenter.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using EntityPropertyDescriptors = CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;
using CYRETIX.Sequoia.Client.Customs.UK.DataConverters;
using CYRETIX.Sequoia.Client.Customs.UK.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.DataConverters;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Controls.WinForms.Notification;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using FensaFen.Persistence;
using FensaFen.UI;
using FensaFen.UI.WinForms;
using Microsoft.Practices.Unity;
using INotificationManager = CYRETIX.Sequoia.Controls.WinForms.Notification.INotificationManager;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationEditor
{
  /// <summary>
  /// The view holds no declaration logic of its own. It shows state and forwards user actions and
  /// lifecycle events (first paint, closing, closed) to the presenter.
  /// </summary>
  public class DeclarationEditorHostView : BaseAsynchronousDataView, IDeclarationEditorHostView
  {
    private IDeclarationEditorHostPresenter m_Presenter;
    /// <summary>
    /// Set on the first paint so that Presenter.FormShown runs once, however often the control
    /// repaints.
    /// </summary>
    private bool m_Checked;
    /// <summary>
    /// Set only by ConvertToIsdDeclaration. From then on SetWindowCaption writes the window text
    /// directly instead of storing the caption.
    /// </summary>
    private bool m_IsConvertedFromOisd;

    public IDeclarationEditorHostPresenter Presenter
    {
      get
      {
        return m_Presenter;
      }
      set
      {
        // The field is assigned before OnPresenterSet because that method reads the Presenter
        // property; BaseHostPresenter is handed over last.
        m_Presenter = value;
        OnPresenterSet();
        BaseHostPresenter = m_Presenter;
      }
    }

    public INotificationManager ValidationNotification
    {
      get { return notificationManager; }
    }

    /// <summary>
    /// Used until SetBindingSource or SetWindowCaption replaces it with the declaration type's
    /// name.
    /// </summary>
    private string m_ViewCaption = Resources.DeclarationHostViewDefaultCaption;

    public DeclarationEditorHostView(IUnityContainer unityContainer)
      : base(unityContainer)
    {
      InitializeComponent();
      bmToolbarManager.ForceInitialize();
    }

    private void OnPresenterSet()
    {
      // btnSend is not bound here; OnBtnSendItemClick handles it so that it can validate first.
      BindCommand(Presenter.SaveCommand, btnSave);
      BindCommand(Presenter.DeleteCommand, btnDelete);
      BindCommand(Presenter.CopyDeclarationCommand, btnCopyDeclaration);
      BindCommand(Presenter.CopyTemplateCommand, btnCopyTemplate);
      BindCommand(Presenter.UnlockDeclarationCommand, btnUnlock);
      BindCommand(Presenter.ChiefErrorsCommand, btnErrors);
      BindCommand(Presenter.FecCommand, btnFec);
      BindCommand(Presenter.PrintCommand, btnPrint);
      BindCommand(Presenter.ShowAlertsCommand, btnAlerts);
      BindCommand(Presenter.ImportItemsFromWorksheetCommand, btnImportItemFromWorksheet);
      BindCommand(Presenter.ViewTransitionalDataCommand, btnViewTransitionalData);
      BindCommand(Presenter.CalculateRevenueCommand, btnCalcRevenue);
      BindCommand(Presenter.GetListOfRemovalsCommand, btnListOfAssociatedRemovals);
      BindCommand(Presenter.OpenDeclarationEdiMessageViewerCommand, btnViewEdiMessage);
      BindCommand(Presenter.ConvertOisdToIsdCommand, btnConvertToIsd);
    }

    private void OnBtnSendItemClick(object sender, ItemClickEventArgs e)
    {
      // If validation fails, SendCommand is not executed and nothing is sent.
      if (!Validate())
      {
        return;
      }
      Presenter.SendCommand.Execute(cbmHostView.BindingSource.Current);
    }

    private void BindCommand(ICommand commandToBind, BarButtonItem buttonToBind)
    {
      // A null command leaves the button with no binding, so clicking it runs no command.
      if (commandToBind == null)
      {
        return;
      }
      // The lambda runs at click time, so the parameter is whichever object is current then, not
      // the one current at binding time.
      BarItemClickedCommandBinder.Bind(commandToBind, buttonToBind, b => cbmHostView.BindingSource.Current);
    }

    public void SetBindingSource(BindingSource bindingSource)
    {
      // At this point, only the declaration object will be bound. The associated BindingSource objects
      // will be expressed within the header and item view controls.
      cbmHostView.BindingSource = bindingSource;

      // This assumes Current is a non-null Declaration; any other object makes the cast throw.
      var declaration = (Declaration)bindingSource.Current;
      m_ViewCaption = declaration.DeclarationType.Name;

      // This only ever shows the button; nothing here hides it when revenue cannot be calculated.
      if (declaration.CanCalculateRevenue)
      {
        btnCalcRevenue.Visibility = BarItemVisibility.Always;
      }

      var descriptor = EntityPropertyDescriptors.Declaration;
      var converter = new DefaultConverter { Editability = Editability.ReadOnly };
      // Trader ref binds to a nested property path. The next three labels bind to the declaration
      // itself, and their converters build the displayed text.
      cbmHostView.Descriptors.Add(new ControlBindingDescriptor(dblTraderRef, typeof(Declaration), descriptor.SadHeader.TraderReference.PropertyPath, converter));

      var entryNumberConverter = new DeclarationEntryReferenceDataConverter { Editability = Editability.ReadOnly };
      cbmHostView.Descriptors.Add(new ControlBindingDescriptor(dblEntryNumber, typeof(Declaration), descriptor.Self.Name, entryNumberConverter));

      var entryRouteConverter = new DeclarationRouteDataConverter { Editability = Editability.ReadOnly };
      cbmHostView.Descriptors.Add(new ControlBindingDescriptor(dblEntryRoute, typeof(Declaration), descriptor.Self.Name, entryRouteConverter));

      var acceptanceDateConverter = new AcceptanceDateTimeDataConverter { Editability = Editability.ReadOnly };
      cbmHostView.Descriptors.Add(new ControlBindingDescriptor(dblAcceptance, typeof(Declaration), descriptor.Self.Name, acceptanceDateConverter));
    }

    public void SetupOfflineImportSupplementaryDeclaration()
    {
      // An offline import supplementary declaration cannot be sent until it is converted;
      // ConvertToIsdDeclaration reverses both visibilities.
      btnSend.Visibility = BarItemVisibility.Never;
      btnConvertToIsd.Visibility = BarItemVisibility.Always;
    }

    public void ConvertToIsdDeclaration()
    {
      btnSend.Visibility = BarItemVisibility.Always;
      btnConvertToIsd.Visibility = BarItemVisibility.Never;
      m_IsConvertedFromOisd = true;
    }

    public void SetControlsForClonedOisdDeclaration()
    {
      btnSend.Visibility = BarItemVisibility.Never;
      btnConvertToIsd.Visibility = BarItemVisibility.Always;
    }

    public void SetWindowCaption(Declaration declaration)
    {
      if (declaration?.DeclarationType == null)
      {
        return;
      }
      // The window is already open once converted, so the caption goes straight to its text;
      // m_ViewCaption keeps its old value on this path.
      if (m_IsConvertedFromOisd)
      {
        UpdateHostViewCaption(declaration.DeclarationType.Name);
        return;
      }
      m_ViewCaption = declaration.DeclarationType.Name;
    }

    private void UpdateHostViewCaption(string declarationTypeName)
    {
      // TopLevelControl is null while the view is not yet parented, and the caption change is then
      // dropped.
      var topParentControl = TopLevelControl;
      if (topParentControl == null)
      {
        return;
      }
      topParentControl.Text = declarationTypeName;
    }

    public IViewInfo GetViewInfo()
    {
      var viewInfo = new ViewInfo();
      // The host reads these keys; the requested and minimum sizes are both 1010 by 730, so the
      // window opens at its smallest allowed size.
      viewInfo.Add("info://caption", m_ViewCaption);
      viewInfo.Add("info://requestedSize", new Size(1010, 730));
      viewInfo.Add("info://minimumSize", new Size(1010, 730));
      viewInfo.Add("info://showMaximiseBox", true);
      viewInfo.Add("info://showMinimiseBox", true);
      viewInfo.Add("info://showInTaskBar", true);
      viewInfo.Add("info://viewTypeName", "view://declarationEditor/");

      return viewInfo;
    }

    public void SetHeaderPage(Control controlToDisplay)
    {
      // Clearing removes the previous control but does not dispose it; the caller keeps ownership.
      tpgDeclarationHeader.Controls.Clear();
      tpgDeclarationHeader.Controls.Add(controlToDisplay);
      controlToDisplay.Dock = DockStyle.Fill;
    }

    public void SetItemPage(Control controlToDisplay)
    {
      tpgDeclarationItem.Controls.Clear();
      tpgDeclarationItem.Controls.Add(controlToDisplay);
      controlToDisplay.Dock = DockStyle.Fill;
    }

    public void HostClosing(ref bool cancel)
    {
      // The presenter can set cancel to true to keep the host open.
      Presenter.HostClosing(ref cancel);
    }

    public void HostClosed()
    {
      // Unbind commands to avoid events being received and handled after the view is disposed.
      BarItemClickedCommandBinder.Unbind(btnSave);
      BarItemClickedCommandBinder.Unbind(btnDelete);
      BarItemClickedCommandBinder.Unbind(btnCopyDeclaration);
      BarItemClickedCommandBinder.Unbind(btnCopyTemplate);
      BarItemClickedCommandBinder.Unbind(btnUnlock);
      BarItemClickedCommandBinder.Unbind(btnErrors);
      BarItemClickedCommandBinder.Unbind(btnFec);
      BarItemClickedCommandBinder.Unbind(btnPrint);
      BarItemClickedCommandBinder.Unbind(btnImportItemFromWorksheet);
      BarItemClickedCommandBinder.Unbind(btnViewTransitionalData);
      BarItemClickedCommandBinder.Unbind(btnViewEdiMessage);
      BarItemClickedCommandBinder.Unbind(btnConvertToIsd);

      // Remove the binding source from the control adapter. This will avoid
      // consequential push events receiving and handling after the view is disposed.
      cbmHostView.BindingSource = null;

      // After this, cbmHostView is null, so HostClosed is meant to run once, as the final step of
      // the view's life.
      cbmHostView.Dispose();
      cbmHostView = null;

      // The presenter is told only after commands and data bindings are detached from the view.
      Presenter.HostClosed();

      notificationManager = null;
    }

    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
      // F9 toggles the notification panel, and the key still goes to the base handler for normal
      // processing.
      if (keyData == Keys.F9)
      {
        notificationManager.ToolbarManager.ToggleNotificationVisibility();
      }
      return base.ProcessCmdKey(ref msg, keyData);
    }

    protected override void OnPaint(PaintEventArgs e)
    {
      base.OnPaint(e);

      // Later paints return here, so FormShown fires once per view instance.
      if (m_Checked)
      {
        return;
      }
      m_Checked = true;
      Presenter.FormShown();
    }

    #region Component Designer generated code

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Bound to the Declaration type; its BindingSource feeds the header labels and supplies the
    /// parameter for every toolbar command.
    /// </summary>
    private ControlBindingManager cbmHostView;
    private XtraTabControl tabDeclarationDetail;
    private XtraTabPage tpgDeclarationHeader;
    private XtraTabPage tpgDeclarationItem;
    private Panel pnlHeaderBackground;
    private TableLayoutPanel tlpHeaderTableLayoutPanel;
    private LabelControl lblEntryNumber;
    private LabelControl lblEntryRoute;
    private LabelControl lblAcceptance;
    private Controls.WinForms.DataBoundLabel dblAcceptance;
    private Controls.WinForms.DataBoundLabel dblEntryRoute;
    private Controls.WinForms.DataBoundLabel dblEntryNumber;
    private BarManager bmToolbarManager;
    private Bar barDeclarationButtons;
    private BarDockControl barDockControlTop;
    private BarDockControl barDockControlBottom;
    private BarDockControl barDockControlLeft;
    private BarDockControl barDockControlRight;
    private BarButtonItem btnSave;
    /// <summary>
    /// Wired through ItemClick in InitializeComponent rather than through a command binding; its
    /// visibility changes with the offline/ISD state.
    /// </summary>
    private BarButtonItem btnSend;
    private BarButtonItem btnDelete;
    private BarButtonItem btnErrors;
    private BarButtonItem btnPrint;
    private Controls.WinForms.DataBoundLabel dblTraderRef;
    private LabelControl lblTraderRef;
    /// <summary>
    /// Docked into the declaration toolbar, exposed as ValidationNotification, toggled with F9, and
    /// set to null in HostClosed.
    /// </summary>
    private Controls.WinForms.Notification.NotificationManager notificationManager;
    private BarSubItem mnuWorksheet;
    private BarButtonItem btnImportItemFromWorksheet;
    private BarButtonItem btnViewTransitionalData;
    private BarSubItem mnuCopy;
    private BarButtonItem btnCopyDeclaration;
    private BarButtonItem btnCopyTemplate;
    private BarSubItem barSubItem1;
    private BarButtonItem btnUnlock;
    /// <summary>
    /// Hidden by the designer; only SetupOfflineImportSupplementaryDeclaration and
    /// SetControlsForClonedOisdDeclaration show it.
    /// </summary>
    private BarButtonItem btnConvertToIsd;
    private BarButtonItem btnFec;
    private BarButtonItem btnCalcRevenue;
    private BarButtonItem btnAlerts;
    private BarSubItem mnuCustomsWarehousing;
    private BarButtonItem btnListOfAssociatedRemovals;
    private BarButtonItem btnViewEdiMessage;
    private BarButtonItem barButtonItem1;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      // Components registered in the designer container, including cbmHostView when still set, the
      // bar manager and the notification manager, are disposed here.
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
      this.components = new System.ComponentModel.Container();
      this.cbmHostView = new FensaFen.UI.WinForms.ControlBindingManager(this.components);
      this.tabDeclarationDetail = new DevExpress.XtraTab.XtraTabControl();
      this.tpgDeclarationHeader = new DevExpress.XtraTab.XtraTabPage();
      this.tpgDeclarationItem = new DevExpress.XtraTab.XtraTabPage();
      this.pnlHeaderBackground = new System.Windows.Forms.Panel();
      this.tlpHeaderTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.dblTraderRef = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
      this.lblTraderRef = new DevExpress.XtraEditors.LabelControl();
      this.dblAcceptance = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
      this.lblAcceptance = new DevExpress.XtraEditors.LabelControl();
      this.dblEntryRoute = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
      this.lblEntryRoute = new DevExpress.XtraEditors.LabelControl();
      this.dblEntryNumber = new CYRETIX.Sequoia.Controls.WinForms.DataBoundLabel();
      this.lblEntryNumber = new DevExpress.XtraEditors.LabelControl();
      this.bmToolbarManager = new DevExpress.XtraBars.BarManager(this.components);
      this.barDeclarationButtons = new DevExpress.XtraBars.Bar();
      this.btnSave = new DevExpress.XtraBars.BarButtonItem();
      this.btnSend = new DevExpress.XtraBars.BarButtonItem();
      this.btnDelete = new DevExpress.XtraBars.BarButtonItem();
      this.mnuCopy = new DevExpress.XtraBars.BarSubItem();
      this.btnCopyDeclaration = new DevExpress.XtraBars.BarButtonItem();
      this.btnCopyTemplate = new DevExpress.XtraBars.BarButtonItem();
      this.btnErrors = new DevExpress.XtraBars.BarButtonItem();
      this.btnPrint = new DevExpress.XtraBars.BarButtonItem();
      this.mnuWorksheet = new DevExpress.XtraBars.BarSubItem();
      this.btnImportItemFromWorksheet = new DevExpress.XtraBars.BarButtonItem();
      this.btnViewTransitionalData = new DevExpress.XtraBars.BarButtonItem();
      this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
      this.btnConvertToIsd = new DevExpress.XtraBars.BarButtonItem();
      this.btnUnlock = new DevExpress.XtraBars.BarButtonItem();
      this.btnFec = new DevExpress.XtraBars.BarButtonItem();
      this.btnCalcRevenue = new DevExpress.XtraBars.BarButtonItem();
      this.btnAlerts = new DevExpress.XtraBars.BarButtonItem();
      this.btnViewEdiMessage = new DevExpress.XtraBars.BarButtonItem();
      this.mnuCustomsWarehousing = new DevExpress.XtraBars.BarSubItem();
      this.btnListOfAssociatedRemovals = new DevExpress.XtraBars.BarButtonItem();
      this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
      this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
      this.notificationManager = new CYRETIX.Sequoia.Controls.WinForms.Notification.NotificationManager(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.cbmHostView)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tabDeclarationDetail)).BeginInit();
      this.tabDeclarationDetail.SuspendLayout();
      this.pnlHeaderBackground.SuspendLayout();
      this.tlpHeaderTableLayoutPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dblTraderRef.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dblAcceptance.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dblEntryRoute.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dblEntryNumber.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.bmToolbarManager)).BeginInit();
      this.SuspendLayout();
      // 
      // cbmHostView
      // 
      this.cbmHostView.BoundType = typeof(CYRETIX.Sequoia.BusinessObjectModel.Declaration);
      // 
      // tabDeclarationDetail
      // 
      this.tabDeclarationDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.tabDeclarationDetail.Location = new System.Drawing.Point(8, 78);
      this.tabDeclarationDetail.Name = "tabDeclarationDetail";
      this.tabDeclarationDetail.SelectedTabPage = this.tpgDeclarationHeader;
      this.tabDeclarationDetail.Size = new System.Drawing.Size(930, 570);
      this.tabDeclarationDetail.TabIndex = 0;
      this.tabDeclarationDetail.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tpgDeclarationHeader,
            this.tpgDeclarationItem});
      // 
      // tpgDeclarationHeader
      // 
      this.tpgDeclarationHeader.Name = "tpgDeclarationHeader";
      this.tpgDeclarationHeader.Size = new System.Drawing.Size(924, 544);
      this.tpgDeclarationHeader.Text = "Header";
      // 
      // tpgDeclarationItem
      // 
      this.tpgDeclarationItem.Name = "tpgDeclarationItem";
      this.tpgDeclarationItem.Size = new System.Drawing.Size(924, 544);
      this.tpgDeclarationItem.Text = "Items";
      // 
      // pnlHeaderBackground
      // 
      this.pnlHeaderBackground.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.pnlHeaderBackground.BackColor = System.Drawing.Color.White;
      this.pnlHeaderBackground.BorderStyle = BorderStyle.FixedSingle;
      this.pnlHeaderBackground.Controls.Add(this.tlpHeaderTableLayoutPanel);
      this.pnlHeaderBackground.Location = new System.Drawing.Point(8, 32);
      this.pnlHeaderBackground.Name = "pnlHeaderBackground";
      this.pnlHeaderBackground.Size = new System.Drawing.Size(924, 40);
      this.pnlHeaderBackground.TabIndex = 1;
      // 
      // tlpHeaderTableLayoutPanel
      // 
      this.tlpHeaderTableLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.tlpHeaderTableLayoutPanel.ColumnCount = 8;
      this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
      this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
      this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
      this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
      this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
      this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
      this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
      this.tlpHeaderTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
      this.tlpHeaderTableLayoutPanel.Controls.Add(this.dblTraderRef, 0, 0);
      this.tlpHeaderTableLayoutPanel.Controls.Add(this.lblTraderRef, 0, 0);
      this.tlpHeaderTableLayoutPanel.Controls.Add(this.dblAcceptance, 7, 0);
      this.tlpHeaderTableLayoutPanel.Controls.Add(this.lblAcceptance, 6, 0);
      this.tlpHeaderTableLayoutPanel.Controls.Add(this.dblEntryRoute, 5, 0);
      this.tlpHeaderTableLayoutPanel.Controls.Add(this.lblEntryRoute, 4, 0);
      this.tlpHeaderTableLayoutPanel.Controls.Add(this.dblEntryNumber, 3, 0);
      this.tlpHeaderTableLayoutPanel.Controls.Add(this.lblEntryNumber, 2, 0);
      this.tlpHeaderTableLayoutPanel.Location = new System.Drawing.Point(8, 9);
      this.tlpHeaderTableLayoutPanel.Name = "tlpHeaderTableLayoutPanel";
      this.tlpHeaderTableLayoutPanel.RowCount = 1;
      this.tlpHeaderTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      this.tlpHeaderTableLayoutPanel.Size = new System.Drawing.Size(903, 20);
      this.tlpHeaderTableLayoutPanel.TabIndex = 0;
      // 
      // dblTraderRef
      // 
      this.dblTraderRef.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.dblTraderRef.Location = new System.Drawing.Point(75, 1);
      this.dblTraderRef.Margin = new System.Windows.Forms.Padding(0);
      this.dblTraderRef.Name = "dblTraderRef";
      this.dblTraderRef.Properties.Appearance.BackColor = System.Drawing.Color.White;
      this.dblTraderRef.Properties.Appearance.Options.UseBackColor = true;
      this.dblTraderRef.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.dblTraderRef.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
      this.dblTraderRef.Size = new System.Drawing.Size(150, 18);
      this.dblTraderRef.TabIndex = 19;
      this.dblTraderRef.TabStop = false;
      // 
      // lblTraderRef
      // 
      this.lblTraderRef.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
      this.lblTraderRef.Appearance.ForeColor = System.Drawing.Color.DimGray;
      this.lblTraderRef.Location = new System.Drawing.Point(16, 3);
      this.lblTraderRef.Name = "lblTraderRef";
      this.lblTraderRef.Size = new System.Drawing.Size(56, 13);
      this.lblTraderRef.TabIndex = 18;
      this.lblTraderRef.Text = "Trader Ref:";
      // 
      // dblAcceptance
      // 
      this.dblAcceptance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.dblAcceptance.Location = new System.Drawing.Point(750, 1);
      this.dblAcceptance.Margin = new System.Windows.Forms.Padding(0);
      this.dblAcceptance.Name = "dblAcceptance";
      this.dblAcceptance.Properties.Appearance.BackColor = System.Drawing.Color.White;
      this.dblAcceptance.Properties.Appearance.Options.UseBackColor = true;
      this.dblAcceptance.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.dblAcceptance.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
      this.dblAcceptance.Size = new System.Drawing.Size(153, 18);
      this.dblAcceptance.TabIndex = 17;
      this.dblAcceptance.TabStop = false;
      // 
      // lblAcceptance
      // 
      this.lblAcceptance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
      this.lblAcceptance.Appearance.ForeColor = System.Drawing.Color.DimGray;
      this.lblAcceptance.Location = new System.Drawing.Point(687, 3);
      this.lblAcceptance.Name = "lblAcceptance";
      this.lblAcceptance.Size = new System.Drawing.Size(60, 13);
      this.lblAcceptance.TabIndex = 5;
      this.lblAcceptance.Text = "Acceptance:";
      // 
      // dblEntryRoute
      // 
      this.dblEntryRoute.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.dblEntryRoute.Location = new System.Drawing.Point(525, 1);
      this.dblEntryRoute.Margin = new System.Windows.Forms.Padding(0);
      this.dblEntryRoute.Name = "dblEntryRoute";
      this.dblEntryRoute.Properties.Appearance.BackColor = System.Drawing.Color.White;
      this.dblEntryRoute.Properties.Appearance.Options.UseBackColor = true;
      this.dblEntryRoute.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.dblEntryRoute.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
      this.dblEntryRoute.Size = new System.Drawing.Size(150, 18);
      this.dblEntryRoute.TabIndex = 14;
      this.dblEntryRoute.TabStop = false;
      // 
      // lblEntryRoute
      // 
      this.lblEntryRoute.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
      this.lblEntryRoute.Appearance.ForeColor = System.Drawing.Color.DimGray;
      this.lblEntryRoute.Location = new System.Drawing.Point(460, 3);
      this.lblEntryRoute.Name = "lblEntryRoute";
      this.lblEntryRoute.Size = new System.Drawing.Size(62, 13);
      this.lblEntryRoute.TabIndex = 3;
      this.lblEntryRoute.Text = "Entry Route:";
      // 
      // dblEntryNumber
      // 
      this.dblEntryNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.dblEntryNumber.Location = new System.Drawing.Point(300, 1);
      this.dblEntryNumber.Margin = new System.Windows.Forms.Padding(0);
      this.dblEntryNumber.Name = "dblEntryNumber";
      this.dblEntryNumber.Properties.Appearance.BackColor = System.Drawing.Color.White;
      this.dblEntryNumber.Properties.Appearance.Options.UseBackColor = true;
      this.dblEntryNumber.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.dblEntryNumber.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
      this.dblEntryNumber.Size = new System.Drawing.Size(150, 18);
      this.dblEntryNumber.TabIndex = 11;
      this.dblEntryNumber.TabStop = false;
      // 
      // lblEntryNumber
      // 
      this.lblEntryNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
      this.lblEntryNumber.Appearance.ForeColor = System.Drawing.Color.DimGray;
      this.lblEntryNumber.Location = new System.Drawing.Point(228, 3);
      this.lblEntryNumber.Name = "lblEntryNumber";
      this.lblEntryNumber.Size = new System.Drawing.Size(70, 13);
      this.lblEntryNumber.TabIndex = 4;
      this.lblEntryNumber.Text = "Entry Number:";
      // 
      // bmToolbarManager
      // 
      this.bmToolbarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.barDeclarationButtons});
      this.bmToolbarManager.DockControls.Add(this.barDockControlTop);
      this.bmToolbarManager.DockControls.Add(this.barDockControlBottom);
      this.bmToolbarManager.DockControls.Add(this.barDockControlLeft);
      this.bmToolbarManager.DockControls.Add(this.barDockControlRight);
      this.bmToolbarManager.Form = this;
      this.bmToolbarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.btnSave,
            this.btnSend,
            this.btnDelete,
            this.btnErrors,
            this.btnPrint,
            this.mnuWorksheet,
            this.btnImportItemFromWorksheet,
            this.btnViewTransitionalData,
            this.mnuCopy,
            this.btnCopyDeclaration,
            this.btnCopyTemplate,
            this.barSubItem1,
            this.btnConvertToIsd,
            this.btnUnlock,
            this.btnFec,
            this.btnCalcRevenue,
            this.btnAlerts,
            this.mnuCustomsWarehousing,
            this.btnListOfAssociatedRemovals,
            this.barButtonItem1,
            this.btnViewEdiMessage});
      this.bmToolbarManager.MaxItemId = 29;
      // 
      // barDeclarationButtons
      // 
      this.barDeclarationButtons.BarName = "Main menu";
      this.barDeclarationButtons.DockCol = 0;
      this.barDeclarationButtons.DockRow = 0;
      this.barDeclarationButtons.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
      this.barDeclarationButtons.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnSave, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnConvertToIsd),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnSend, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnDelete, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuCopy),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnErrors, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnPrint, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuWorksheet),
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.mnuCustomsWarehousing)});
      this.barDeclarationButtons.OptionsBar.AllowQuickCustomization = false;
      this.barDeclarationButtons.OptionsBar.DisableCustomization = true;
      this.barDeclarationButtons.OptionsBar.DrawDragBorder = false;
      this.barDeclarationButtons.OptionsBar.UseWholeRow = true;
      this.barDeclarationButtons.Text = "Main menu";
      // 
      // btnSave
      // 
      this.btnSave.Caption = "&Save && Close";
      this.btnSave.Glyph = global::CYRETIX.Sequoia.Client.Customs.UK.Properties.Resources.declarationSaveImage;
      this.btnSave.Id = 0;
      this.btnSave.Name = "btnSave";
      // 
      // btnSend
      // 
      this.btnSend.Caption = "S&end";
      this.btnSend.Glyph = global::CYRETIX.Sequoia.Client.Customs.UK.Properties.Resources.declarationSendImage;
      this.btnSend.Id = 1;
      this.btnSend.Name = "btnSend";
      this.btnSend.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(OnBtnSendItemClick);
      // 
      // btnDelete
      // 
      this.btnDelete.Caption = "&Delete";
      this.btnDelete.Glyph = global::CYRETIX.Sequoia.Client.Customs.UK.Properties.Resources.declarationDeleteImage;
      this.btnDelete.Id = 2;
      this.btnDelete.Name = "btnDelete";
      // 
      // mnuCopy
      // 
      this.mnuCopy.Caption = "Copy";
      this.mnuCopy.Glyph = global::CYRETIX.Sequoia.Client.Customs.UK.Properties.Resources.declarationCopyImage;
      this.mnuCopy.Id = 17;
      this.mnuCopy.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCopyDeclaration),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCopyTemplate)});
      this.mnuCopy.Name = "mnuCopy";
      this.mnuCopy.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
      // 
      // btnCopyDeclaration
      // 
      this.btnCopyDeclaration.Caption = "&Copy Declaration";
      this.btnCopyDeclaration.Glyph = global::CYRETIX.Sequoia.Client.Customs.UK.Properties.Resources.declarationCopyImage;
      this.btnCopyDeclaration.Id = 18;
      this.btnCopyDeclaration.Name = "btnCopyDeclaration";
      this.btnCopyDeclaration.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
      // 
      // btnCopyTemplate
      // 
      this.btnCopyTemplate.Caption = "Copy to &Template";
      this.btnCopyTemplate.Glyph = global::CYRETIX.Sequoia.Client.Customs.UK.Properties.Resources.declarationCopyImage;
      this.btnCopyTemplate.Id = 19;
      this.btnCopyTemplate.Name = "btnCopyTemplate";
      this.btnCopyTemplate.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
      // 
      // btnErrors
      // 
      this.btnErrors.Caption = "E&rrors";
      this.btnErrors.Glyph = global::CYRETIX.Sequoia.Client.Customs.UK.Properties.Resources.declarationErrorImage;
      this.btnErrors.Id = 6;
      this.btnErrors.Name = "btnErrors";
      // 
      // btnPrint
      // 
      this.btnPrint.Caption = "&Reports";
      this.btnPrint.Glyph = global::CYRETIX.Sequoia.Client.Customs.UK.Properties.Resources.declarationPrintImage;
      this.btnPrint.Id = 8;
      this.btnPrint.Name = "btnPrint";
      // 
      // mnuWorksheet
      // 
      this.mnuWorksheet.Caption = "Worksheet";
      this.mnuWorksheet.Glyph = global::CYRETIX.Sequoia.Client.Customs.UK.Properties.Resources.worksheetImage;
      this.mnuWorksheet.Id = 12;
      this.mnuWorksheet.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnImportItemFromWorksheet),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnViewTransitionalData)});
      this.mnuWorksheet.Name = "mnuWorksheet";
      this.mnuWorksheet.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
      // 
      // btnImportItemFromWorksheet
      // 
      this.btnImportItemFromWorksheet.Caption = "Import Items from Worksheet";
      this.btnImportItemFromWorksheet.Glyph = global::CYRETIX.Sequoia.Client.Customs.UK.Properties.Resources.importImage;
      this.btnImportItemFromWorksheet.Id = 13;
      this.btnImportItemFromWorksheet.Name = "btnImportItemFromWorksheet";
      // 
      // btnViewTransitionalData
      // 
      this.btnViewTransitionalData.Caption = "View Transitional Data";
      this.btnViewTransitionalData.Glyph = global::CYRETIX.Sequoia.Client.Customs.UK.Properties.Resources.viewImage;
      this.btnViewTransitionalData.Id = 14;
      this.btnViewTransitionalData.Name = "btnViewTransitionalData";
      // 
      // barSubItem1
      // 
      this.barSubItem1.Caption = "Tools";
      this.barSubItem1.Glyph = global::CYRETIX.Sequoia.Client.Customs.UK.Properties.Resources.spanner;
      this.barSubItem1.Id = 20;
      this.barSubItem1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnUnlock),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnFec),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnCalcRevenue),
            new DevExpress.XtraBars.LinkPersistInfo(this.btnAlerts),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.btnViewEdiMessage, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu)});
      this.barSubItem1.Name = "barSubItem1";
      this.barSubItem1.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
      // 
      // btnConvertToIsd
      // 
      this.btnConvertToIsd.Caption = "Convert to ISD";
      this.btnConvertToIsd.Glyph = global::CYRETIX.Sequoia.Client.Customs.UK.Properties.Resources.arrow_refresh;
      this.btnConvertToIsd.Id = 20;
      this.btnConvertToIsd.Name = "btnConvertToIsd";
      this.btnConvertToIsd.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
      this.btnConvertToIsd.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
      // 
      // btnUnlock
      // 
      this.btnUnlock.Caption = "Unlock";
      this.btnUnlock.Glyph = global::CYRETIX.Sequoia.Client.Customs.UK.Properties.Resources.declarationUnlockImage;
      this.btnUnlock.Id = 21;
      this.btnUnlock.Name = "btnUnlock";
      this.btnUnlock.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
      // 
      // btnFec
      // 
      this.btnFec.Caption = "FEC Failures";
      this.btnFec.Glyph = global::CYRETIX.Sequoia.Client.Customs.UK.Properties.Resources.declarationFecImage;
      this.btnFec.Id = 22;
      this.btnFec.Name = "btnFec";
      this.btnFec.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
      // 
      // btnCalcRevenue
      // 
      this.btnCalcRevenue.Caption = "Calculate Revenue";
      this.btnCalcRevenue.Glyph = global::CYRETIX.Sequoia.Client.Customs.UK.Properties.Resources.calculatorImage;
      this.btnCalcRevenue.Id = 23;
      this.btnCalcRevenue.Name = "btnCalcRevenue";
      this.btnCalcRevenue.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
      // 
      // btnAlerts
      // 
      this.btnAlerts.Caption = "Alerts";
      this.btnAlerts.Glyph = global::CYRETIX.Sequoia.Client.Customs.UK.Properties.Resources.alertsImage;
      this.btnAlerts.Id = 24;
      this.btnAlerts.Name = "btnAlerts";
      this.btnAlerts.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
      // 
      // btnViewEdiMessage
      // 
      this.btnViewEdiMessage.Caption = "View EDI Message";
      this.btnViewEdiMessage.Glyph = global::CYRETIX.Sequoia.Client.Customs.UK.Properties.Resources.declarationPreviewImage;
      this.btnViewEdiMessage.Id = 28;
      this.btnViewEdiMessage.Name = "btnViewEdiMessage";
      // 
      // mnuCustomsWarehousing
      // 
      this.mnuCustomsWarehousing.Caption = "Customs Warehousing";
      this.mnuCustomsWarehousing.Glyph = global::CYRETIX.Sequoia.Client.Customs.UK.Properties.Resources.Home;
      this.mnuCustomsWarehousing.Id = 25;
      this.mnuCustomsWarehousing.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.btnListOfAssociatedRemovals)});
      this.mnuCustomsWarehousing.Name = "mnuCustomsWarehousing";
      this.mnuCustomsWarehousing.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
      // 
      // btnListOfAssociatedRemovals
      // 
      this.btnListOfAssociatedRemovals.Caption = "List of Associated Removals";
      this.btnListOfAssociatedRemovals.Glyph = global::CYRETIX.Sequoia.Client.Customs.UK.Properties.Resources.Sync;
      this.btnListOfAssociatedRemovals.Id = 26;
      this.btnListOfAssociatedRemovals.Name = "btnListOfAssociatedRemovals";
      this.btnListOfAssociatedRemovals.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu;
      // 
      // barDockControlTop
      // 
      this.barDockControlTop.CausesValidation = false;
      this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
      this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
      this.barDockControlTop.Size = new System.Drawing.Size(944, 39);
      // 
      // barDockControlBottom
      // 
      this.barDockControlBottom.CausesValidation = false;
      this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.barDockControlBottom.Location = new System.Drawing.Point(0, 653);
      this.barDockControlBottom.Size = new System.Drawing.Size(944, 0);
      // 
      // barDockControlLeft
      // 
      this.barDockControlLeft.CausesValidation = false;
      this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
      this.barDockControlLeft.Location = new System.Drawing.Point(0, 39);
      this.barDockControlLeft.Size = new System.Drawing.Size(0, 614);
      // 
      // barDockControlRight
      // 
      this.barDockControlRight.CausesValidation = false;
      this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
      this.barDockControlRight.Location = new System.Drawing.Point(944, 39);
      this.barDockControlRight.Size = new System.Drawing.Size(0, 614);
      // 
      // barButtonItem1
      // 
      this.barButtonItem1.Caption = "barButtonItem1";
      this.barButtonItem1.Id = 27;
      this.barButtonItem1.Name = "barButtonItem1";
      // 
      // notificationManager
      // 
      this.notificationManager.ContainerControl = this;
      this.notificationManager.TargetBar = this.barDeclarationButtons;
      // 
      // DeclarationEditorHostView
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.pnlHeaderBackground);
      this.Controls.Add(this.tabDeclarationDetail);
      this.Controls.Add(this.barDockControlLeft);
      this.Controls.Add(this.barDockControlRight);
      this.Controls.Add(this.barDockControlBottom);
      this.Controls.Add(this.barDockControlTop);
      this.Name = "DeclarationEditorHostView";
      this.Size = new System.Drawing.Size(944, 653);
      ((System.ComponentModel.ISupportInitialize)(this.cbmHostView)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tabDeclarationDetail)).EndInit();
      this.tabDeclarationDetail.ResumeLayout(false);
      this.pnlHeaderBackground.ResumeLayout(false);
      this.tlpHeaderTableLayoutPanel.ResumeLayout(false);
      this.tlpHeaderTableLayoutPanel.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dblTraderRef.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dblAcceptance.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dblEntryRoute.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dblEntryNumber.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bmToolbarManager)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    /// <summary>
    /// These explicit interface members let the presenter validate and suspend or resume layout
    /// through the interface by forwarding to the inherited Control methods.
    /// </summary>
    bool IDeclarationEditorHostView.Validate()
    {
      return Validate();
    }

    void IDeclarationEditorHostView.SuspendLayout()
    {
      SuspendLayout();
    }

    void IDeclarationEditorHostView.ResumeLayout()
    {
      ResumeLayout();
    }
  }
}
