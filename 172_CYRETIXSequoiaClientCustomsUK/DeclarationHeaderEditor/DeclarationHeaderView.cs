/*
 * Binds a customs declaration header form to a Declaration through one ControlBindingManager,
 * cbmDeclarationHeader, and forwards lookups and currency changes to a presenter.
 * InitializeComponent registers most editor-to-property bindings with their converters. Assigning
 * Presenter adds the two country bindings and wires the lookup commands. SetBindingSource then
 * attaches data and adds the converters that need a persistence controller. The remaining public
 * methods let the presenter host child controls, replace converters, lock fields and finally tear
 * bindings down with UnbindControls.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Customs.UK.DataConverters;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.DataConverters;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms.CoreControls;
using CYRETIX.Sequoia.Controls.WinForms.LookupControl;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using FensaFen.UI;
using FensaFen.UI.WinForms;

namespace CYRETIX.Sequoia.Client.Customs.UK.DeclarationHeaderEditor
{
  public class DeclarationHeaderView : UserControl, IDeclarationHeaderView
  {
    /// <summary>
    /// Backing field for Presenter; the currency-change handlers call it directly.
    /// </summary>
    private IDeclarationHeaderPresenter m_Presenter;

    public IDeclarationHeaderPresenter Presenter
    {
      get { return m_Presenter; }
      // Each assignment reruns SetCustomBindings and BindCommandHandlers, which read commands from
      // the new presenter.
      set
      {
        m_Presenter = value;
        OnPresenterSet();
      }
    }

    /// <summary>
    /// Only set through EnableDefermentControlSmarts; nothing else in this class reads it.
    /// </summary>
    private DefermentControlManager m_DefermentManager;

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.TableLayoutPanel tlpEori;
    private DevExpress.XtraBars.BarManager bmrDocuments;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
    private DevExpress.XtraEditors.LabelControl lblBadge;
    /// <summary>
    /// Holds every control binding descriptor; after UnbindControls it is null, so any later call
    /// that uses it will throw.
    /// </summary>
    private FensaFen.UI.WinForms.ControlBindingManager cbmDeclarationHeader;
    private DevExpress.XtraBars.BarButtonItem btnNewDocument;
    private DevExpress.XtraBars.BarButtonItem btnDeleteDocument;
    private DevExpress.XtraBars.BarButtonItem btnAddDocumentFromClient;
    private DevExpress.XtraBars.BarStaticItem barStaticItem1;
    private System.Windows.Forms.TableLayoutPanel tlpStatementAndDocuments;
    private System.Windows.Forms.Panel pnlDocuments;
    private System.Windows.Forms.Panel pnlAiStatements;
    /// <summary>
    /// Adds a named regex mask to each masked editor in InitializeComponent, alongside the editor's
    /// own EditMask.
    /// </summary>
    private CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider repDeclaration;
    /// <summary>
    /// The three edc containers are positioned and sized by ResizeEdcControls, not by layout
    /// panels.
    /// </summary>
    private CYRETIX.Sequoia.Controls.WinForms.ExpandDownContainerControl edcConsignor;
    private CYRETIX.Sequoia.Controls.WinForms.ExpandDownContainerControl edcConsignee;
    private CYRETIX.Sequoia.Controls.WinForms.ExpandDownContainerControl edcDeclarant;
    private CYRETIX.Sequoia.Controls.WinForms.ExpandUpContainerControl eucPremisesSupervisingOffice;
    internal DevExpress.XtraEditors.DateEdit dteAcceptance;
    internal CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtCurrency;
    internal CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtDeclnUcr;
    internal CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtPartNo;
    internal CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtTotalPackages;
    internal CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtMasterUcr;
    internal CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtTraderReference;
    internal CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtGovermentContractor;
    internal CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtRegisteredConsignee;
    internal CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl elcTransportCountry;
    internal CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl elcDispatchCountry;
    internal CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtTransportId;
    internal CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore beInvoiceCurrency;
    internal CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtInvoiceTotal;
    internal CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtGoodsLocationCountry;
    internal CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore beGoodsLocationPort;
    internal CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore beGoodsLocationShed;
    internal CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtDanNumber;
    internal CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtSecondDan;
    internal DevExpress.XtraEditors.LookUpEdit lueRepresentation;
    internal DevExpress.XtraEditors.LookUpEdit lueBadge;
    internal DevExpress.XtraEditors.LookUpEdit lueSubDivision;
    internal DevExpress.XtraEditors.LookUpEdit lueBorderTransportMode;
    internal DevExpress.XtraEditors.LookUpEdit lueInlandTransportMode;
    internal DevExpress.XtraEditors.LookUpEdit lueFirstDan;
    internal DevExpress.XtraEditors.LookUpEdit lueSecondDan;
    internal System.Windows.Forms.Panel pnlSupplementaryControls;
    internal System.Windows.Forms.TableLayoutPanel tlpDeclarationHeader;
    internal DevExpress.XtraEditors.LabelControl lblAcceptanceTime;
    internal DevExpress.XtraEditors.LabelControl lblDeclnType;
    internal DevExpress.XtraEditors.LabelControl lblDeclnCurrency;
    internal DevExpress.XtraEditors.LabelControl lblRepresentation;
    internal DevExpress.XtraEditors.LabelControl lblDeclnUcr;
    internal DevExpress.XtraEditors.LabelControl lblTotalPackages;
    internal DevExpress.XtraEditors.LabelControl lblMasterUcr;
    internal DevExpress.XtraEditors.LabelControl lblTraderReference;
    internal DevExpress.XtraEditors.LabelControl lblGovernmentContractor;
    internal DevExpress.XtraEditors.LabelControl lblRegisteredConsignee;
    internal DevExpress.XtraEditors.LabelControl lblDispatchCountry;
    internal DevExpress.XtraEditors.LabelControl lblTransportCountry;
    internal DevExpress.XtraEditors.LabelControl lblTransportId;
    internal DevExpress.XtraEditors.LabelControl lblInvoiceTotal;
    internal DevExpress.XtraEditors.LabelControl lblTransportModeAtBorder;
    internal DevExpress.XtraEditors.LabelControl lblInlandTransportMode;
    internal DevExpress.XtraEditors.LabelControl lblGoodsLocation;
    internal DevExpress.XtraEditors.LabelControl lblFirstDan;
    internal DevExpress.XtraEditors.LabelControl lblSecondDan;
    private CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore txtNetMass;
    internal DevExpress.XtraEditors.LabelControl lblNetMass;
    private System.Windows.Forms.TableLayoutPanel tlpRightHandPanel;

    /// <summary>
    /// Write-only; hands the manager the two deferment prefix lookups and number boxes before
    /// enabling its behaviour, so those four controls must exist first.
    /// </summary>
    public DefermentControlManager EnableDefermentControlSmarts
    {
      set
      {
        m_DefermentManager = value;
        m_DefermentManager.FirstPrefix = lueFirstDan;
        m_DefermentManager.FirstNumber = txtDanNumber;
        m_DefermentManager.SecondPrefix = lueSecondDan;
        m_DefermentManager.SecondNumber = txtSecondDan;
        m_DefermentManager.EnableDefermentControlSmarts(true);
      }
    }
    public DeclarationHeaderView()
    {
      InitializeComponent();

      // Raises this container in the z-order so it draws above any sibling control it overlaps.
      eucPremisesSupervisingOffice.BringToFront();
    }

    /// <summary>
    /// The delegate handles lookups that match more than one country; UnbindControls clears it
    /// again with null.
    /// </summary>
    public void SetTransportCountryLookupDelegate(IEntityLookupDelegate lookupDelegate)
    {
      elcTransportCountry.SetCustomActionForMultipleResults(lookupDelegate);
    }

    public void SetDispatchCountryLookupDelegate(IEntityLookupDelegate lookupDelegate)
    {
      elcDispatchCountry.SetCustomActionForMultipleResults(lookupDelegate);
    }

    /// <summary>
    /// Presenter must already be set, because this reads its invoice-currency command and
    /// PersistenceController.
    /// </summary>
    public void BindAncilliaryChargesControl(AncilliaryCharges ancilliaryChargesUserControl)
    {
      EntityPropertyDescriptors.DeclarationPropertyDescriptor declarationPropertyDescriptor = EntityPropertyDescriptors.Declaration;
      
      NumericRangeConverter invoiceAmountInGbpRangeConverter = new NumericRangeConverter(typeof(decimal?), Editability.Inherit);
      cbmDeclarationHeader.Descriptors.Add(new ControlBindingDescriptor(ancilliaryChargesUserControl.InvoiceAmountValue, typeof(Declaration), "SadHeader.ExportInvoiceAmount", invoiceAmountInGbpRangeConverter));

      // Editability.Never makes the GBP amount display-only; the other two amounts inherit
      // editability.
      NumericRangeConverter invoiceInGbpRangeConverter = new NumericRangeConverter(typeof(decimal?), Editability.Never);
      cbmDeclarationHeader.Descriptors.Add(new ControlBindingDescriptor(ancilliaryChargesUserControl.InvoiceAmountInGbpValue, typeof(Declaration), "SadHeader.ExportInvoiceAmountInGbp", invoiceInGbpRangeConverter));

      NumericRangeConverter ancilliaryChargesRangeConverter = new NumericRangeConverter(typeof(decimal?), Editability.Inherit);
      cbmDeclarationHeader.Descriptors.Add(new ControlBindingDescriptor(ancilliaryChargesUserControl.AncilliaryChargesValue, typeof(Declaration), "SadHeader.ExportAncilliaryCharge", ancilliaryChargesRangeConverter));

      ancilliaryChargesUserControl.AncilliaryChargesHelpButton.Click += new EventHandler(BtnAncilliaryChargesHelp_Click);

      // The hosted currency editor shares beInvoiceCurrency's lookup command and, below, the same
      // InvoiceAmountCurrency property path, so both editors edit one value.
      ButtonEditButtonClickedCommandBinder.Bind(Presenter.LookupInvoiceCurrencyCommand, ancilliaryChargesUserControl.InvoiceCurrency, b => ancilliaryChargesUserControl.InvoiceCurrency.Text);
      ButtonEditLookupKeyPressCommandBinder.Bind(Presenter.LookupInvoiceCurrencyCommand, ancilliaryChargesUserControl.InvoiceCurrency, b => ancilliaryChargesUserControl.InvoiceCurrency.Text);
      cbmDeclarationHeader.Descriptors.Add(new ControlBindingDescriptor(ancilliaryChargesUserControl.InvoiceCurrency, typeof(Declaration), declarationPropertyDescriptor.SadHeader.InvoiceAmountCurrency.PropertyPath, new CurrencyDataConverter(Presenter.PersistenceController) { Editability = Editability.Inherit }));

      // SadHeader.NetMass is also bound to txtNetMass in InitializeComponent, so the two controls
      // show the same property.
      cbmDeclarationHeader.Descriptors.Add(new ControlBindingDescriptor(ancilliaryChargesUserControl.NetMass, typeof(Declaration), "SadHeader.NetMass", new NumericRangeConverter(typeof(double?), Editability.Inherit)));
      
      // The handler locates its editor by name among this view's descendants, so the hosted
      // control must be in this view's control tree when the value changes.
      ancilliaryChargesUserControl.beAncilliaryChargesInvoiceCurrency.EditValueChanged += OnAncilliaryChargesInvoiceCurrencyEditValueChanged;
    }

    public void SetNonInventoryControlsToEditable()
    {
      // Only flips the editor's own ReadOnly flag; the binding descriptor's editability is left as
      // it is.
      txtTotalPackages.Properties.ReadOnly = false;
    }

    private void BtnAncilliaryChargesHelp_Click(object sender, EventArgs e)
    {
      Presenter.DisplayAncilliaryChargesExplanationInfoCommand.Execute(null);
    }

    private void OnPresenterSet()
    {
      // Binding descriptors are added before command handlers; both read the new presenter.
      SetCustomBindings();
      BindCommandHandlers();
    }

    private void BindCommandHandlers()
    {
      // Entity lookups use a show-lookup binder, while the three button editors below get both a
      // button-click and a lookup-key-press binder, each passing the current text to the command.
      LookupControlShowLookupCommandBinder.Bind(Presenter.LookupTransportCountryCommand, elcTransportCountry);
      LookupControlShowLookupCommandBinder.Bind(Presenter.LookupDispatchCountryCommand, elcDispatchCountry);

      ButtonEditButtonClickedCommandBinder.Bind(Presenter.LookupGoodsLocationCommand, beGoodsLocationPort, b => beGoodsLocationPort.Text);
      ButtonEditButtonClickedCommandBinder.Bind(Presenter.LookupGoodsLocationShedCommand, beGoodsLocationShed, b => beGoodsLocationShed.Text);
      ButtonEditButtonClickedCommandBinder.Bind(Presenter.LookupInvoiceCurrencyCommand, beInvoiceCurrency, b => beInvoiceCurrency.Text);
      ButtonEditLookupKeyPressCommandBinder.Bind(Presenter.LookupGoodsLocationCommand, beGoodsLocationPort, b => beGoodsLocationPort.Text);
      ButtonEditLookupKeyPressCommandBinder.Bind(Presenter.LookupGoodsLocationShedCommand, beGoodsLocationShed, b => beGoodsLocationShed.Text);
      ButtonEditLookupKeyPressCommandBinder.Bind(Presenter.LookupInvoiceCurrencyCommand, beInvoiceCurrency, b => beInvoiceCurrency.Text);
    }

    private void SetCustomBindings()
    {
      var declarationPropertyDescriptor = EntityPropertyDescriptors.Declaration;

      // The two country lookups are the only bindings added here; all others come from
      // InitializeComponent or SetCustomDataConverters.
      SetupBindingDescriptors(elcDispatchCountry, declarationPropertyDescriptor.SadHeader.DispatchCountry.PropertyPath);
      SetupBindingDescriptors(elcTransportCountry, declarationPropertyDescriptor.SadHeader.TransportCountry.PropertyPath);
    }

    private void SetupBindingDescriptors(Control control, string propertyPath)
    {
      cbmDeclarationHeader.Descriptors.Add(new ControlBindingDescriptor(control, typeof(Declaration), propertyPath, new DefaultConverter(Editability.Inherit)));
    }

    /// <summary>
    /// These converters need the persistence controller, so they are registered only once
    /// SetBindingSource supplies it.
    /// </summary>
    private void SetCustomDataConverters(IPersistenceController persistenceController)
    {
      var declarationPropertyDescriptor = EntityPropertyDescriptors.Declaration;

      cbmDeclarationHeader.Descriptors.Add(new ControlBindingDescriptor(beInvoiceCurrency, typeof(Declaration), declarationPropertyDescriptor.SadHeader.InvoiceAmountCurrency.PropertyPath, new CurrencyDataConverter(persistenceController) { Editability = Editability.Inherit }));
      cbmDeclarationHeader.Descriptors.Add(new ControlBindingDescriptor(beGoodsLocationPort, typeof(Declaration), declarationPropertyDescriptor.SadHeader.GoodsLocation.PropertyPath, new GoodsLocationPortDataConverter(persistenceController) { Editability = Editability.Inherit }));
      cbmDeclarationHeader.Descriptors.Add(new ControlBindingDescriptor(beGoodsLocationShed, typeof(Declaration), declarationPropertyDescriptor.SadHeader.GoodsLocationShed.PropertyPath, new GoodsLocationShedDataConverter(persistenceController) { Editability = Editability.Inherit }));
      // Bound to the SadHeader path itself rather than a leaf property, and never editable.
      cbmDeclarationHeader.Descriptors.Add(new ControlBindingDescriptor(txtGoodsLocationCountry, typeof(Declaration), declarationPropertyDescriptor.SadHeader.PropertyPath, new GoodsLocationCountryDataConverter() { Editability = Editability.Never }));
    }

    /// <summary>
    /// Remove is keyed by control, so whatever descriptor beGoodsLocationPort had is replaced by
    /// one using the supplied converter on the same property path.
    /// </summary>
    public void OverrideGoodsLocationPortDataConverter(IDataConverter dataConverter)
    {
      var declarationPropertyDescriptor = EntityPropertyDescriptors.Declaration;
      cbmDeclarationHeader.Descriptors.Remove(beGoodsLocationPort);
      cbmDeclarationHeader.Descriptors.Add(new ControlBindingDescriptor(beGoodsLocationPort, typeof(Declaration), declarationPropertyDescriptor.SadHeader.GoodsLocation.PropertyPath, dataConverter));
    }

    public void SetConsignorPartyControl(Control control)
    {
      edcConsignor.SetHostedControl(control);
    }

    public void SetConsigneePartyControl(Control control)
    {
      edcConsignee.SetHostedControl(control);
    }

    public void SetDeclarantPartyControl(Control control)
    {
      edcDeclarant.SetHostedControl(control);
    }

    public void SetPremisesSupervisingOfficeControl(Control control)
    {
      eucPremisesSupervisingOffice.SetHostedControl(control);
    }

    public void SetDeclarantBadgeControlReadOnly()
    {
      SetControlEditabilityReadOnly(lueBadge);
      // Removes the dropdown button outright rather than disabling it, so nothing in this class
      // can bring it back.
      lueBadge.Properties.Buttons.Clear();
    }

    public void SetTotalNumberOfPackagesControlReadOnly()
    {
      // Works only through the descriptor; SetNonInventoryControlsToEditable changes the editor
      // flag instead.
      SetControlEditabilityReadOnly(txtTotalPackages);
    }

    public void SetMasterUcrControlReadOnly()
    {
      SetControlEditabilityReadOnly(txtMasterUcr);
    }

    public void SetDeclarationUcrControlReadOnly()
    {
      // The declaration UCR and its part number are locked together.
      SetControlEditabilityReadOnly(txtDeclnUcr);
      SetControlEditabilityReadOnly(txtPartNo);
    }

    /// <summary>
    /// The port descriptor is added only by SetBindingSource; called before that, editability is
    /// left unchanged but the buttons are still disabled.
    /// </summary>
    public void SetGoodsLocationPortControlReadOnly()
    {
      SetControlEditabilityReadOnly(beGoodsLocationPort);
      foreach (EditorButton button in beGoodsLocationPort.Properties.Buttons)
      {
        button.Enabled = false;
      }
    }

    public void SetBox22Label(string label)
    {
      lblInvoiceTotal.Text = label;
    }

    /// <summary>
    /// Returns silently when the control has no registered descriptor.
    /// </summary>
    private void SetControlEditabilityReadOnly(Control control)
    {
      var bindingDescriptor = cbmDeclarationHeader.Descriptors.Get(control);
      if (bindingDescriptor == null) return;
      bindingDescriptor.DataConverter.Editability = Editability.Inherit;
      bindingDescriptor.DataConverter.Editability = Editability.Never;
    }

    public void ApplyListBuilder(IListBuilder listBuilder)
    {
      // The list converters set up in InitializeComponent start with a null ListSource; this
      // passes the whole binding manager to the supplied builder.
      listBuilder.BuildList(cbmDeclarationHeader);
    }

    /// <summary>
    /// Replaces the designer's badge converter and copies its display and value members onto the
    /// editor so the dropdown matches the converter.
    /// </summary>
    public void ApplyBadgeListConverter(ListConverter listConverter)
    {
      var declarationPropertyDescriptor = EntityPropertyDescriptors.Declaration;
      cbmDeclarationHeader.Descriptors.Remove(lueBadge);
      cbmDeclarationHeader.Descriptors.Add(new ControlBindingDescriptor(lueBadge, typeof(Declaration), declarationPropertyDescriptor.SadHeader.Badge.PropertyPath, listConverter));
      lueBadge.Properties.DisplayMember = listConverter.DisplayMember;
      lueBadge.Properties.ValueMember = listConverter.ValueMember;
    }

    public void SetBorderTransportModeReadOnly(bool readOnly)
    {
      // InitializeComponent always registers this descriptor, so Get returns it while the manager
      // exists.
      ControlBindingDescriptor bindingDescriptor = cbmDeclarationHeader.Descriptors.Get(lueBorderTransportMode);
      bindingDescriptor.DataConverter.Editability = readOnly ? Editability.Never : Editability.Inherit;
      foreach (EditorButton button in lueBorderTransportMode.Properties.Buttons)
      {
        button.Enabled = !readOnly;
      }
    }

    public void SetBadgeSelectable(bool enabled)
    {
      // Passing true does nothing, so this can lock the badge but never unlock it.
      if (enabled) return;
      cbmDeclarationHeader.Descriptors.Get(lueBadge).DataConverter.Editability = Editability.Never;

      foreach (EditorButton button in lueBadge.Properties.Buttons)
      {
        button.Enabled = false;
      }
    }

    public void SetBindingSource(BindingSource bindingSource, IPersistenceController persistenceController)
    {
      cbmDeclarationHeader.BindingSource = bindingSource;
      // Each call adds the four persistence-dependent descriptors again.
      SetCustomDataConverters(persistenceController);
    }

    public void AddAiStatementGrid(Control controlToDisplay)
    {
      // Clearing first keeps exactly one hosted control; the removed control is not disposed here.
      pnlAiStatements.Controls.Clear();
      pnlAiStatements.Controls.Add(controlToDisplay);
      controlToDisplay.Dock = DockStyle.Fill;
    }

    public void AddDocumentGrid(Control controlToDisplay)
    {
      pnlDocuments.Controls.Clear();
      pnlDocuments.Controls.Add(controlToDisplay);
      controlToDisplay.Dock = DockStyle.Fill;
    }

    public void SetReadOnlyStatusOnControls(bool locked)
    {
      // Walks the whole control tree from this view's top-level controls.
      ToggleReadOnly(this.Controls, locked);
    }

    /// <summary>
    /// Checks run in order: container and lookup types handled by their own read-only support stop
    /// here, three named fields are skipped, and everything else is recursed into and/or has its
    /// editor and buttons toggled.
    /// </summary>
    private void ToggleReadOnly(ControlCollection controls, bool readOnly)
    {
      foreach (Control control in controls)
      {
        if (control is EntityLookupControl)
        {
          ((EntityLookupControl)control).ReadOnly = readOnly;
          // The lookup control handles its own read-only state, so its children are not visited.
          continue;
        }

        // No continue follows, so an AncilliaryCharges control also goes through the checks below.
        if (control is AncilliaryCharges)
        {
          ToggleAncilliaryChargesReadOnly(control as AncilliaryCharges, readOnly);
        }

        if (control is ExpandUpContainerControl)
        {
          ((ExpandUpContainerControl)control).SetReadOnly(readOnly);
          continue;
        }

        if (control is ExpandDownContainerControl)
        {
          ((ExpandDownContainerControl)control).SetReadOnly(readOnly);
          continue;
        }

        // These fields are skipped so they keep their fixed state; the third is matched only by
        // its name string.
        if (control.Name == txtGoodsLocationCountry.Name ||
            control.Name == txtCurrency.Name ||
            control.Name == "txtExportInvoiceAmountInGbp")
          continue;

        if (control is ContainerControl)
          ToggleReadOnly(((ContainerControl)control).Controls, readOnly);

        if (control is TableLayoutPanel)
          ToggleReadOnly(((TableLayoutPanel)control).Controls, readOnly);

        if (control is Panel)
          ToggleReadOnly(((Panel)control).Controls, readOnly);

        // Read-only editors also leave the tab order, and return to it when unlocked.
        if (control is BaseEdit)
        {
          ((BaseEdit)control).Properties.ReadOnly = readOnly;
          ((BaseEdit)control).TabStop = !readOnly;
        }
        
        // Dropdown and lookup buttons are disabled separately, since ReadOnly alone does not
        // disable them.
        if (control is LookUpEdit)
        {
          foreach (EditorButton button in ((LookUpEdit)control).Properties.Buttons)
          {
            button.Enabled = !readOnly;
          }
        }

        if (control is ButtonEdit)
        {
          foreach (EditorButton button in ((ButtonEdit)control).Properties.Buttons)
          {
            button.Enabled = !readOnly;
          }
        }
      }
    }

    /// <summary>
    /// Delegates to the child control's own toggle.
    /// </summary>
    private void ToggleAncilliaryChargesReadOnly(AncilliaryCharges ancilliaryCharges, bool readOnly)
    {
      ancilliaryCharges.ToggleReadOnly(readOnly);
    }

    /// <summary>
    /// Same replace-and-fill pattern as the grid hosts above.
    /// </summary>
    public void AddSupplementaryControl(Control controlToDisplay)
    {
      pnlSupplementaryControls.Controls.Clear();
      pnlSupplementaryControls.Controls.Add(controlToDisplay);
      controlToDisplay.Dock = DockStyle.Fill;
    }

    private void DeclarationHeaderView_Resize(object sender, EventArgs e)
    {
      ResizeEdcControls();
    }

    /// <summary>
    /// Splits the width into three equal columns with 4-pixel gaps; for width 980, 980 % 3 = 2,
    /// (980 - 2) / 3 = 326, minus 6 gives 320.
    /// </summary>
    private void ResizeEdcControls()
    {
      Int32 availableWidth = this.Width;
      Int32 controlWidth = (availableWidth - availableWidth%3)/3 - 6;
      edcConsignor.Width = controlWidth;
      edcConsignee.Width = controlWidth;
      edcDeclarant.Width = controlWidth;

      edcConsignor.Left = 4;
      // Continuing the example, the lefts come out as 4, 328 and 652.
      edcConsignee.Left = edcConsignor.Left + controlWidth + 4;
      edcDeclarant.Left = edcConsignee.Left + controlWidth + 4;

      // All three sit on one row 8 pixels from the top.
      edcConsignor.Top = 8;
      edcConsignee.Top = 8;
      edcDeclarant.Top = 8;
    }

    /// <summary>
    /// Undoes the presenter and binding wiring; afterwards the binding manager is disposed and
    /// null, so methods that use it cannot run.
    /// </summary>
    public void UnbindControls()
    {
      LookupControlShowLookupCommandBinder.Unbind(elcTransportCountry);
      LookupControlShowLookupCommandBinder.Unbind(elcDispatchCountry);
      ButtonEditButtonClickedCommandBinder.Unbind(beGoodsLocationPort);
      ButtonEditButtonClickedCommandBinder.Unbind(beGoodsLocationShed);
      ButtonEditButtonClickedCommandBinder.Unbind(beInvoiceCurrency);
      ButtonEditLookupKeyPressCommandBinder.Unbind(beGoodsLocationPort);
      ButtonEditLookupKeyPressCommandBinder.Unbind(beGoodsLocationShed);
      ButtonEditLookupKeyPressCommandBinder.Unbind(beInvoiceCurrency);
      elcDispatchCountry.SetCustomActionForMultipleResults(null);
      elcTransportCountry.SetCustomActionForMultipleResults(null);
      // The binding source is detached before the manager is disposed.
      cbmDeclarationHeader.BindingSource = null;
      cbmDeclarationHeader.Dispose();
      cbmDeclarationHeader = null;
    }

    /// <summary>
    /// Wired to beInvoiceCurrency in InitializeComponent, whose mask allows three letters.
    /// </summary>
    private void OnInvoiceCurrencyEditValueChanged(object sender, EventArgs e)
    {
      var invoiceCurrency = beInvoiceCurrency.EditValue as string;

      // Only a complete three-character code reaches the presenter; for example "GB" is ignored
      // while "GBP" is passed on.
      if (string.IsNullOrEmpty(invoiceCurrency) || invoiceCurrency.Length != 3)
        return;

      m_Presenter.InvoiceCurrencyChanged(invoiceCurrency);
    }

    private void OnAncilliaryChargesInvoiceCurrencyEditValueChanged(object sender, EventArgs e)
    {
      var beAncilliaryChargesInvoiceCurrency = Controls.Find("beAncilliaryChargesInvoiceCurrency", true).First() as ButtonEditCore;
      var invoiceCurrency = beAncilliaryChargesInvoiceCurrency.EditValue as string;

      // Here a null or empty value is passed on to the presenter; only a non-empty value whose
      // length is not three is dropped.
      if (!string.IsNullOrEmpty(invoiceCurrency) && invoiceCurrency.Length != 3)
        return;

      m_Presenter.InvoiceCurrencyChanged(invoiceCurrency);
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
    /// Builds the controls, lays them out in the header, right-hand, EORI and statement tables, and
    /// registers 21 binding descriptors that tie editors to Declaration property paths. Invoice
    /// total is limited to 0 through 9999999999.99 shown as n2, and net mass to 0 through
    /// 99999999999.999 shown as n3. Representation and sub-division use Editability.Always, while
    /// currency is never editable. It also hooks the invoice-currency change handler and the Resize
    /// handler.
    /// </summary>
    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      FensaFen.UI.DateConverter dateConverter1 = new FensaFen.UI.DateConverter(FensaFen.UI.Editability.Inherit);
      FensaFen.UI.DefaultConverter defaultConverter1 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Inherit);
      FensaFen.UI.DefaultConverter defaultConverter2 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Inherit);
      FensaFen.UI.DefaultConverter defaultConverter3 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Inherit);
      FensaFen.UI.NumericRangeConverter numericRangeConverter1 = new FensaFen.UI.NumericRangeConverter(typeof(decimal?), FensaFen.UI.Editability.Inherit);
      FensaFen.UI.DefaultConverter defaultConverter4 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Inherit);
      FensaFen.UI.DefaultConverter defaultConverter5 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Inherit);
      FensaFen.UI.DefaultConverter defaultConverter6 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Inherit);
      FensaFen.UI.DefaultConverter defaultConverter7 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Inherit);
      FensaFen.UI.DefaultConverter defaultConverter8 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Inherit);
      FensaFen.UI.DefaultConverter defaultConverter9 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Inherit);
      FensaFen.UI.DefaultConverter defaultConverter10 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Inherit);
      FensaFen.UI.DefaultConverter defaultConverter11 = new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Never);
      FensaFen.UI.ListConverter listConverter1 = new FensaFen.UI.ListConverter(typeof(Representation), FensaFen.UI.Editability.Always);
      FensaFen.UI.ListConverter listConverter2 = new FensaFen.UI.ListConverter(typeof(Badge), FensaFen.UI.Editability.Inherit);
      FensaFen.UI.ListConverter listConverter3 = new FensaFen.UI.ListConverter(typeof(SubDivision), FensaFen.UI.Editability.Always);
      FensaFen.UI.ListConverter listConverter4 = new FensaFen.UI.ListConverter(typeof(DanPrefix), FensaFen.UI.Editability.Inherit);
      FensaFen.UI.ListConverter listConverter5 = new FensaFen.UI.ListConverter(typeof(DanPrefix), FensaFen.UI.Editability.Inherit);
      FensaFen.UI.ListConverter listConverter6 = new FensaFen.UI.ListConverter(typeof(TransportMode), FensaFen.UI.Editability.Inherit);
      FensaFen.UI.ListConverter listConverter7 = new FensaFen.UI.ListConverter(typeof(TransportMode), FensaFen.UI.Editability.Inherit);
      FensaFen.UI.NumericRangeConverter numericRangeConverter2 = new FensaFen.UI.NumericRangeConverter(typeof(double?), FensaFen.UI.Editability.Inherit);
      tlpDeclarationHeader = new System.Windows.Forms.TableLayoutPanel();
      lblTransportModeAtBorder = new DevExpress.XtraEditors.LabelControl();
      lblTransportId = new DevExpress.XtraEditors.LabelControl();
      lblTransportCountry = new DevExpress.XtraEditors.LabelControl();
      lblTraderReference = new DevExpress.XtraEditors.LabelControl();
      lblTotalPackages = new DevExpress.XtraEditors.LabelControl();
      lblSecondDan = new DevExpress.XtraEditors.LabelControl();
      lblInvoiceTotal = new DevExpress.XtraEditors.LabelControl();
      lblInlandTransportMode = new DevExpress.XtraEditors.LabelControl();
      txtSecondDan = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
      bmrDocuments = new DevExpress.XtraBars.BarManager(components);
      lueSecondDan = new DevExpress.XtraEditors.LookUpEdit();
      lblGoodsLocation = new DevExpress.XtraEditors.LabelControl();
      lblFirstDan = new DevExpress.XtraEditors.LabelControl();
      lblDispatchCountry = new DevExpress.XtraEditors.LabelControl();
      lblDeclnType = new DevExpress.XtraEditors.LabelControl();
      lblAcceptanceTime = new DevExpress.XtraEditors.LabelControl();
      elcTransportCountry = new CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl();
      dteAcceptance = new DevExpress.XtraEditors.DateEdit();
      txtTotalPackages = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
      txtTraderReference = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
      elcDispatchCountry = new CYRETIX.Sequoia.Controls.WinForms.EntityLookupControl();
      txtTransportId = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
      beInvoiceCurrency = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore();
      txtInvoiceTotal = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
      txtGoodsLocationCountry = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
      beGoodsLocationPort = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore();
      beGoodsLocationShed = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.ButtonEditCore();
      txtDanNumber = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
      lueBadge = new DevExpress.XtraEditors.LookUpEdit();
      lueSubDivision = new DevExpress.XtraEditors.LookUpEdit();
      lueBorderTransportMode = new DevExpress.XtraEditors.LookUpEdit();
      lueInlandTransportMode = new DevExpress.XtraEditors.LookUpEdit();
      lueFirstDan = new DevExpress.XtraEditors.LookUpEdit();
      txtNetMass = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
      lblBadge = new DevExpress.XtraEditors.LabelControl();
      lblNetMass = new DevExpress.XtraEditors.LabelControl();
      lblRepresentation = new DevExpress.XtraEditors.LabelControl();
      lblMasterUcr = new DevExpress.XtraEditors.LabelControl();
      lblDeclnUcr = new DevExpress.XtraEditors.LabelControl();
      lblDeclnCurrency = new DevExpress.XtraEditors.LabelControl();
      txtCurrency = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
      txtDeclnUcr = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
      txtPartNo = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
      txtMasterUcr = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
      pnlSupplementaryControls = new System.Windows.Forms.Panel();
      lueRepresentation = new DevExpress.XtraEditors.LookUpEdit();
      barDockControlTop = new DevExpress.XtraBars.BarDockControl();
      barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
      barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
      barDockControlRight = new DevExpress.XtraBars.BarDockControl();
      btnNewDocument = new DevExpress.XtraBars.BarButtonItem();
      btnDeleteDocument = new DevExpress.XtraBars.BarButtonItem();
      btnAddDocumentFromClient = new DevExpress.XtraBars.BarButtonItem();
      barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
      tlpEori = new System.Windows.Forms.TableLayoutPanel();
      lblRegisteredConsignee = new DevExpress.XtraEditors.LabelControl();
      txtRegisteredConsignee = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
      lblGovernmentContractor = new DevExpress.XtraEditors.LabelControl();
      txtGovermentContractor = new CYRETIX.Sequoia.Controls.WinForms.CoreControls.TextboxCore();
      cbmDeclarationHeader = new FensaFen.UI.WinForms.ControlBindingManager(components);
      tlpStatementAndDocuments = new System.Windows.Forms.TableLayoutPanel();
      pnlDocuments = new System.Windows.Forms.Panel();
      pnlAiStatements = new System.Windows.Forms.Panel();
      repDeclaration = new CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders.RegExMaskExtenderProvider();
      edcConsignor = new CYRETIX.Sequoia.Controls.WinForms.ExpandDownContainerControl();
      edcConsignee = new CYRETIX.Sequoia.Controls.WinForms.ExpandDownContainerControl();
      edcDeclarant = new CYRETIX.Sequoia.Controls.WinForms.ExpandDownContainerControl();
      eucPremisesSupervisingOffice = new CYRETIX.Sequoia.Controls.WinForms.ExpandUpContainerControl();
      tlpRightHandPanel = new System.Windows.Forms.TableLayoutPanel();
      tlpDeclarationHeader.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(txtSecondDan.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(bmrDocuments)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(lueSecondDan.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(dteAcceptance.Properties.VistaTimeProperties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(dteAcceptance.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(txtTotalPackages.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(txtTraderReference.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(txtTransportId.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(beInvoiceCurrency.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(txtInvoiceTotal.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(txtGoodsLocationCountry.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(beGoodsLocationPort.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(beGoodsLocationShed.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(txtDanNumber.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(lueBadge.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(lueSubDivision.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(lueBorderTransportMode.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(lueInlandTransportMode.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(lueFirstDan.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(txtNetMass.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(txtCurrency.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(txtDeclnUcr.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(txtPartNo.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(txtMasterUcr.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(lueRepresentation.Properties)).BeginInit();
      tlpEori.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(txtRegisteredConsignee.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(txtGovermentContractor.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(cbmDeclarationHeader)).BeginInit();
      tlpStatementAndDocuments.SuspendLayout();
      tlpRightHandPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // tlpDeclarationHeader
      // 
      tlpDeclarationHeader.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      tlpDeclarationHeader.ColumnCount = 11;
      tlpDeclarationHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 145F));
      tlpDeclarationHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
      tlpDeclarationHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
      tlpDeclarationHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      tlpDeclarationHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 29F));
      tlpDeclarationHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 17F));
      tlpDeclarationHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      tlpDeclarationHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 12F));
      tlpDeclarationHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      tlpDeclarationHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
      tlpDeclarationHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 9F));
      tlpDeclarationHeader.Controls.Add(lblTransportModeAtBorder, 0, 9);
      tlpDeclarationHeader.Controls.Add(lblTransportId, 0, 7);
      tlpDeclarationHeader.Controls.Add(lblTransportCountry, 0, 6);
      tlpDeclarationHeader.Controls.Add(lblTraderReference, 0, 3);
      tlpDeclarationHeader.Controls.Add(lblTotalPackages, 0, 2);
      tlpDeclarationHeader.Controls.Add(lblSecondDan, 0, 13);
      tlpDeclarationHeader.Controls.Add(lblInvoiceTotal, 0, 8);
      tlpDeclarationHeader.Controls.Add(lblInlandTransportMode, 0, 10);
      tlpDeclarationHeader.Controls.Add(txtSecondDan, 7, 13);
      tlpDeclarationHeader.Controls.Add(lueSecondDan, 1, 13);
      tlpDeclarationHeader.Controls.Add(lblGoodsLocation, 0, 11);
      tlpDeclarationHeader.Controls.Add(lblFirstDan, 0, 12);
      tlpDeclarationHeader.Controls.Add(lblDispatchCountry, 0, 5);
      tlpDeclarationHeader.Controls.Add(lblDeclnType, 0, 1);
      tlpDeclarationHeader.Controls.Add(lblAcceptanceTime, 0, 0);
      tlpDeclarationHeader.Controls.Add(elcTransportCountry, 1, 6);
      tlpDeclarationHeader.Controls.Add(dteAcceptance, 1, 0);
      tlpDeclarationHeader.Controls.Add(txtTotalPackages, 1, 2);
      tlpDeclarationHeader.Controls.Add(txtTraderReference, 1, 3);
      tlpDeclarationHeader.Controls.Add(elcDispatchCountry, 1, 5);
      tlpDeclarationHeader.Controls.Add(txtTransportId, 1, 7);
      tlpDeclarationHeader.Controls.Add(beInvoiceCurrency, 1, 8);
      tlpDeclarationHeader.Controls.Add(txtInvoiceTotal, 4, 8);
      tlpDeclarationHeader.Controls.Add(txtGoodsLocationCountry, 1, 11);
      tlpDeclarationHeader.Controls.Add(beGoodsLocationPort, 2, 11);
      tlpDeclarationHeader.Controls.Add(beGoodsLocationShed, 5, 11);
      tlpDeclarationHeader.Controls.Add(txtDanNumber, 7, 12);
      tlpDeclarationHeader.Controls.Add(lueBadge, 8, 0);
      tlpDeclarationHeader.Controls.Add(lueSubDivision, 1, 1);
      tlpDeclarationHeader.Controls.Add(lueBorderTransportMode, 1, 9);
      tlpDeclarationHeader.Controls.Add(lueInlandTransportMode, 1, 10);
      tlpDeclarationHeader.Controls.Add(lueFirstDan, 1, 12);
      tlpDeclarationHeader.Controls.Add(txtNetMass, 8, 2);
      tlpDeclarationHeader.Controls.Add(lblBadge, 6, 0);
      tlpDeclarationHeader.Controls.Add(lblNetMass, 5, 2);
      tlpDeclarationHeader.Location = new System.Drawing.Point(3, 69);
      tlpDeclarationHeader.Name = "tlpDeclarationHeader";
      tlpDeclarationHeader.RowCount = 15;
      tlpDeclarationHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
      tlpDeclarationHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
      tlpDeclarationHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
      tlpDeclarationHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 12F));
      tlpDeclarationHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
      tlpDeclarationHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
      tlpDeclarationHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
      tlpDeclarationHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
      tlpDeclarationHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
      tlpDeclarationHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
      tlpDeclarationHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
      tlpDeclarationHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
      tlpDeclarationHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
      tlpDeclarationHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
      tlpDeclarationHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
      tlpDeclarationHeader.Size = new System.Drawing.Size(471, 342);
      tlpDeclarationHeader.TabIndex = 3;
      // 
      // lblTransportModeAtBorder
      // 
      lblTransportModeAtBorder.Anchor = System.Windows.Forms.AnchorStyles.Right;
      lblTransportModeAtBorder.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      lblTransportModeAtBorder.Location = new System.Drawing.Point(18, 215);
      lblTransportModeAtBorder.Name = "lblTransportModeAtBorder";
      lblTransportModeAtBorder.Size = new System.Drawing.Size(124, 13);
      lblTransportModeAtBorder.TabIndex = 21;
      lblTransportModeAtBorder.Text = "Trpt Mode at Border [25]:";
      // 
      // lblTransportId
      // 
      lblTransportId.Anchor = System.Windows.Forms.AnchorStyles.Right;
      lblTransportId.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      lblTransportId.Location = new System.Drawing.Point(54, 163);
      lblTransportId.Name = "lblTransportId";
      lblTransportId.Size = new System.Drawing.Size(88, 13);
      lblTransportId.TabIndex = 16;
      lblTransportId.Text = "Transport ID [21]:";
      // 
      // lblTransportCountry
      // 
      lblTransportCountry.Anchor = System.Windows.Forms.AnchorStyles.Right;
      lblTransportCountry.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      lblTransportCountry.Location = new System.Drawing.Point(26, 137);
      lblTransportCountry.Name = "lblTransportCountry";
      lblTransportCountry.Size = new System.Drawing.Size(116, 13);
      lblTransportCountry.TabIndex = 14;
      lblTransportCountry.Text = "Transport Country [21]:";
      // 
      // lblTraderReference
      // 
      lblTraderReference.Anchor = System.Windows.Forms.AnchorStyles.Right;
      lblTraderReference.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      lblTraderReference.Location = new System.Drawing.Point(30, 85);
      lblTraderReference.Name = "lblTraderReference";
      tlpDeclarationHeader.SetRowSpan(lblTraderReference, 2);
      lblTraderReference.Size = new System.Drawing.Size(112, 13);
      lblTraderReference.TabIndex = 10;
      lblTraderReference.Text = "Trader Reference [07]:";
      // 
      // lblTotalPackages
      // 
      lblTotalPackages.Anchor = System.Windows.Forms.AnchorStyles.Right;
      lblTotalPackages.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      lblTotalPackages.Location = new System.Drawing.Point(43, 58);
      lblTotalPackages.Name = "lblTotalPackages";
      lblTotalPackages.Size = new System.Drawing.Size(99, 13);
      lblTotalPackages.TabIndex = 6;
      lblTotalPackages.Text = "Total Packages [06]:";
      // 
      // lblSecondDan
      // 
      lblSecondDan.Anchor = System.Windows.Forms.AnchorStyles.Right;
      lblSecondDan.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      lblSecondDan.Location = new System.Drawing.Point(56, 319);
      lblSecondDan.Name = "lblSecondDan";
      lblSecondDan.Size = new System.Drawing.Size(86, 13);
      lblSecondDan.TabIndex = 32;
      lblSecondDan.Text = "Second DAN [48]:";
      // 
      // lblInvoiceTotal
      // 
      lblInvoiceTotal.Anchor = System.Windows.Forms.AnchorStyles.Right;
      lblInvoiceTotal.Appearance.Options.UseTextOptions = true;
      lblInvoiceTotal.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      lblInvoiceTotal.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      lblInvoiceTotal.Location = new System.Drawing.Point(22, 189);
      lblInvoiceTotal.Name = "lblInvoiceTotal";
      lblInvoiceTotal.Size = new System.Drawing.Size(120, 13);
      lblInvoiceTotal.TabIndex = 18;
      lblInvoiceTotal.Text = "Invoice Total [22]:";
      // 
      // lblInlandTransportMode
      // 
      lblInlandTransportMode.Anchor = System.Windows.Forms.AnchorStyles.Right;
      lblInlandTransportMode.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      lblInlandTransportMode.Location = new System.Drawing.Point(6, 241);
      lblInlandTransportMode.Name = "lblInlandTransportMode";
      lblInlandTransportMode.Size = new System.Drawing.Size(136, 13);
      lblInlandTransportMode.TabIndex = 23;
      lblInlandTransportMode.Text = "Inland Transport Mode [26]:";
      // 
      // txtSecondDan
      // 
      txtSecondDan.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      tlpDeclarationHeader.SetColumnSpan(txtSecondDan, 3);
      txtSecondDan.EditMask = "[0-9]{7}";
      txtSecondDan.Location = new System.Drawing.Point(317, 316);
      txtSecondDan.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      txtSecondDan.MenuManager = bmrDocuments;
      txtSecondDan.Name = "txtSecondDan";
      txtSecondDan.Properties.Mask.EditMask = "[0-9]{7}";
      txtSecondDan.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      txtSecondDan.Properties.Mask.ShowPlaceHolders = false;
      txtSecondDan.Properties.Mask.UseMaskAsDisplayFormat = true;
      repDeclaration.SetRegExMask(txtSecondDan, "DanNumber");
      txtSecondDan.SelectAllOnEnter = true;
      txtSecondDan.ShowPlaceHolders = false;
      txtSecondDan.Size = new System.Drawing.Size(142, 20);
      txtSecondDan.TabIndex = 34;
      txtSecondDan.TextBehavior.CueBannerText = null;
      txtSecondDan.TextBehavior.SelectAllOnEnter = true;
      txtSecondDan.UseMaskAsDisplayFormat = true;
      // 
      // bmrDocuments
      // 
      bmrDocuments.MaxItemId = 0;
      // 
      // lueSecondDan
      // 
      lueSecondDan.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      tlpDeclarationHeader.SetColumnSpan(lueSecondDan, 6);
      lueSecondDan.Location = new System.Drawing.Point(148, 316);
      lueSecondDan.MenuManager = bmrDocuments;
      lueSecondDan.Name = "lueSecondDan";
      lueSecondDan.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      lueSecondDan.Properties.ShowFooter = false;
      lueSecondDan.Size = new System.Drawing.Size(163, 20);
      lueSecondDan.TabIndex = 33;
      // 
      // lblGoodsLocation
      // 
      lblGoodsLocation.Anchor = System.Windows.Forms.AnchorStyles.Right;
      lblGoodsLocation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      lblGoodsLocation.Location = new System.Drawing.Point(42, 267);
      lblGoodsLocation.Name = "lblGoodsLocation";
      lblGoodsLocation.Size = new System.Drawing.Size(100, 13);
      lblGoodsLocation.TabIndex = 25;
      lblGoodsLocation.Text = "Goods Location [30]:";
      // 
      // lblFirstDan
      // 
      lblFirstDan.Anchor = System.Windows.Forms.AnchorStyles.Right;
      lblFirstDan.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      lblFirstDan.Location = new System.Drawing.Point(70, 293);
      lblFirstDan.Name = "lblFirstDan";
      lblFirstDan.Size = new System.Drawing.Size(72, 13);
      lblFirstDan.TabIndex = 29;
      lblFirstDan.Text = "First DAN [48]:";
      // 
      // lblDispatchCountry
      // 
      lblDispatchCountry.Anchor = System.Windows.Forms.AnchorStyles.Right;
      lblDispatchCountry.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      lblDispatchCountry.Location = new System.Drawing.Point(26, 111);
      lblDispatchCountry.Name = "lblDispatchCountry";
      lblDispatchCountry.Size = new System.Drawing.Size(116, 13);
      lblDispatchCountry.TabIndex = 12;
      lblDispatchCountry.Text = "Dispatch Country [15a]:";
      // 
      // lblDeclnType
      // 
      lblDeclnType.Anchor = System.Windows.Forms.AnchorStyles.Right;
      lblDeclnType.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      lblDeclnType.Location = new System.Drawing.Point(62, 32);
      lblDeclnType.Name = "lblDeclnType";
      lblDeclnType.Size = new System.Drawing.Size(80, 13);
      lblDeclnType.TabIndex = 4;
      lblDeclnType.Text = "Decln Type [01]:";
      // 
      // lblAcceptanceTime
      // 
      lblAcceptanceTime.Anchor = System.Windows.Forms.AnchorStyles.Right;
      lblAcceptanceTime.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      lblAcceptanceTime.Location = new System.Drawing.Point(30, 6);
      lblAcceptanceTime.Name = "lblAcceptanceTime";
      lblAcceptanceTime.Size = new System.Drawing.Size(112, 13);
      lblAcceptanceTime.TabIndex = 0;
      lblAcceptanceTime.Text = "Acceptance Date/Time:";
      // 
      // elcTransportCountry
      // 
      elcTransportCountry.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      elcTransportCountry.BackColor = System.Drawing.Color.Transparent;
      tlpDeclarationHeader.SetColumnSpan(elcTransportCountry, 9);
      elcTransportCountry.CustomErrorText = "No Country with matching CHIEF code found";
      elcTransportCountry.DataSource = null;
      elcTransportCountry.Location = new System.Drawing.Point(148, 134);
      elcTransportCountry.LookupDescriptor = "Declaration Country Code";
      elcTransportCountry.LookupQuery = null;
      elcTransportCountry.MaxLength = 2;
      elcTransportCountry.Name = "elcTransportCountry";
      elcTransportCountry.ReadOnly = false;
      elcTransportCountry.Size = new System.Drawing.Size(311, 20);
      elcTransportCountry.TabIndex = 15;
      // 
      // dteAcceptance
      // 
      dteAcceptance.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      tlpDeclarationHeader.SetColumnSpan(dteAcceptance, 5);
      dteAcceptance.EditValue = null;
      dteAcceptance.Location = new System.Drawing.Point(148, 3);
      dteAcceptance.MenuManager = bmrDocuments;
      dteAcceptance.Name = "dteAcceptance";
      dteAcceptance.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      dteAcceptance.Properties.DisplayFormat.FormatString = "g";
      dteAcceptance.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      dteAcceptance.Properties.EditFormat.FormatString = "g";
      dteAcceptance.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      dteAcceptance.Properties.Mask.EditMask = "g";
      dteAcceptance.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
      dteAcceptance.Size = new System.Drawing.Size(107, 20);
      dteAcceptance.TabIndex = 1;
      // 
      // txtTotalPackages
      // 
      txtTotalPackages.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      tlpDeclarationHeader.SetColumnSpan(txtTotalPackages, 4);
      txtTotalPackages.EditMask = "[0-9]{1,7}";
      txtTotalPackages.Location = new System.Drawing.Point(148, 55);
      txtTotalPackages.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      txtTotalPackages.MenuManager = bmrDocuments;
      txtTotalPackages.Name = "txtTotalPackages";
      txtTotalPackages.Properties.Mask.EditMask = "[0-9]{1,7}";
      txtTotalPackages.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      txtTotalPackages.Properties.Mask.ShowPlaceHolders = false;
      txtTotalPackages.Properties.Mask.UseMaskAsDisplayFormat = true;
      repDeclaration.SetRegExMask(txtTotalPackages, "TotalPackages");
      txtTotalPackages.SelectAllOnEnter = true;
      txtTotalPackages.ShowPlaceHolders = false;
      txtTotalPackages.Size = new System.Drawing.Size(90, 20);
      txtTotalPackages.TabIndex = 7;
      txtTotalPackages.TextBehavior.CueBannerText = null;
      txtTotalPackages.TextBehavior.SelectAllOnEnter = true;
      txtTotalPackages.UseMaskAsDisplayFormat = true;
      // 
      // txtTraderReference
      // 
      txtTraderReference.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      tlpDeclarationHeader.SetColumnSpan(txtTraderReference, 9);
      txtTraderReference.EditMask = "[A-Z0-9\\-\\(\\)]{1,21}";
      txtTraderReference.Location = new System.Drawing.Point(148, 81);
      txtTraderReference.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      txtTraderReference.MenuManager = bmrDocuments;
      txtTraderReference.Name = "txtTraderReference";
      txtTraderReference.Properties.Mask.EditMask = "[A-Z0-9\\-\\(\\)]{1,21}";
      txtTraderReference.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      txtTraderReference.Properties.Mask.ShowPlaceHolders = false;
      txtTraderReference.Properties.Mask.UseMaskAsDisplayFormat = true;
      repDeclaration.SetRegExMask(txtTraderReference, "TraderReference");
      tlpDeclarationHeader.SetRowSpan(txtTraderReference, 2);
      txtTraderReference.SelectAllOnEnter = true;
      txtTraderReference.ShowPlaceHolders = false;
      txtTraderReference.Size = new System.Drawing.Size(311, 20);
      txtTraderReference.TabIndex = 11;
      txtTraderReference.TextBehavior.CueBannerText = null;
      txtTraderReference.TextBehavior.SelectAllOnEnter = true;
      txtTraderReference.UseMaskAsDisplayFormat = true;
      // 
      // elcDispatchCountry
      // 
      elcDispatchCountry.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      elcDispatchCountry.BackColor = System.Drawing.Color.Transparent;
      tlpDeclarationHeader.SetColumnSpan(elcDispatchCountry, 9);
      elcDispatchCountry.CustomErrorText = "No Country with matching CHIEF code found";
      elcDispatchCountry.DataSource = null;
      elcDispatchCountry.Location = new System.Drawing.Point(148, 108);
      elcDispatchCountry.LookupDescriptor = "Declaration Country Code";
      elcDispatchCountry.LookupQuery = null;
      elcDispatchCountry.MaxLength = 2;
      elcDispatchCountry.Name = "elcDispatchCountry";
      elcDispatchCountry.ReadOnly = false;
      elcDispatchCountry.Size = new System.Drawing.Size(311, 20);
      elcDispatchCountry.TabIndex = 13;
      // 
      // txtTransportId
      // 
      txtTransportId.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      tlpDeclarationHeader.SetColumnSpan(txtTransportId, 9);
      txtTransportId.EditMask = "[A-Z0-9 ]{1,27}";
      txtTransportId.Location = new System.Drawing.Point(148, 160);
      txtTransportId.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      txtTransportId.MenuManager = bmrDocuments;
      txtTransportId.Name = "txtTransportId";
      txtTransportId.Properties.Mask.EditMask = "[A-Z0-9 ]{1,27}";
      txtTransportId.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      txtTransportId.Properties.Mask.ShowPlaceHolders = false;
      txtTransportId.Properties.Mask.UseMaskAsDisplayFormat = true;
      repDeclaration.SetRegExMask(txtTransportId, "TransportID");
      txtTransportId.SelectAllOnEnter = true;
      txtTransportId.ShowPlaceHolders = false;
      txtTransportId.Size = new System.Drawing.Size(311, 20);
      txtTransportId.TabIndex = 17;
      txtTransportId.TextBehavior.CueBannerText = null;
      txtTransportId.TextBehavior.SelectAllOnEnter = true;
      txtTransportId.UseMaskAsDisplayFormat = true;
      // 
      // beInvoiceCurrency
      // 
      tlpDeclarationHeader.SetColumnSpan(beInvoiceCurrency, 3);
      beInvoiceCurrency.EditMask = "[A-Za-z]{3}";
      beInvoiceCurrency.Location = new System.Drawing.Point(148, 186);
      beInvoiceCurrency.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      beInvoiceCurrency.MenuManager = bmrDocuments;
      beInvoiceCurrency.Name = "beInvoiceCurrency";
      beInvoiceCurrency.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
      beInvoiceCurrency.Properties.Mask.EditMask = "[A-Za-z]{3}";
      beInvoiceCurrency.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      beInvoiceCurrency.Properties.Mask.ShowPlaceHolders = false;
      beInvoiceCurrency.Properties.Mask.UseMaskAsDisplayFormat = true;
      repDeclaration.SetRegExMask(beInvoiceCurrency, "CurrencyCode");
      beInvoiceCurrency.ShowPlaceHolders = false;
      beInvoiceCurrency.Size = new System.Drawing.Size(61, 20);
      beInvoiceCurrency.TabIndex = 19;
      beInvoiceCurrency.TextBehavior.CueBannerText = null;
      beInvoiceCurrency.UseMaskAsDisplayFormat = true;
      beInvoiceCurrency.EditValueChanged += new System.EventHandler(OnInvoiceCurrencyEditValueChanged);
      // 
      // txtInvoiceTotal
      // 
      txtInvoiceTotal.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      tlpDeclarationHeader.SetColumnSpan(txtInvoiceTotal, 3);
      txtInvoiceTotal.EditMask = "[0-9]{1,10}(\\.[0-9]{1,2})?";
      txtInvoiceTotal.Location = new System.Drawing.Point(215, 186);
      txtInvoiceTotal.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      txtInvoiceTotal.MenuManager = bmrDocuments;
      txtInvoiceTotal.Name = "txtInvoiceTotal";
      txtInvoiceTotal.Properties.Appearance.Options.UseTextOptions = true;
      txtInvoiceTotal.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      txtInvoiceTotal.Properties.Mask.EditMask = "[0-9]{1,10}(\\.[0-9]{1,2})?";
      txtInvoiceTotal.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      txtInvoiceTotal.Properties.Mask.ShowPlaceHolders = false;
      txtInvoiceTotal.Properties.Mask.UseMaskAsDisplayFormat = true;
      repDeclaration.SetRegExMask(txtInvoiceTotal, "InvoiceTotal");
      txtInvoiceTotal.SelectAllOnEnter = true;
      txtInvoiceTotal.ShowPlaceHolders = false;
      txtInvoiceTotal.Size = new System.Drawing.Size(96, 20);
      txtInvoiceTotal.TabIndex = 20;
      txtInvoiceTotal.TextBehavior.CueBannerText = null;
      txtInvoiceTotal.TextBehavior.SelectAllOnEnter = true;
      txtInvoiceTotal.UseMaskAsDisplayFormat = true;
      // 
      // txtGoodsLocationCountry
      // 
      txtGoodsLocationCountry.EditMask = "";
      txtGoodsLocationCountry.Location = new System.Drawing.Point(148, 264);
      txtGoodsLocationCountry.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
      txtGoodsLocationCountry.MenuManager = bmrDocuments;
      txtGoodsLocationCountry.Name = "txtGoodsLocationCountry";
      txtGoodsLocationCountry.SelectAllOnEnter = true;
      txtGoodsLocationCountry.ShowPlaceHolders = true;
      txtGoodsLocationCountry.Size = new System.Drawing.Size(26, 20);
      txtGoodsLocationCountry.TabIndex = 26;
      txtGoodsLocationCountry.TabStop = false;
      txtGoodsLocationCountry.TextBehavior.CueBannerText = null;
      txtGoodsLocationCountry.TextBehavior.SelectAllOnEnter = true;
      txtGoodsLocationCountry.UseMaskAsDisplayFormat = false;
      // 
      // beGoodsLocationPort
      // 
      beGoodsLocationPort.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      tlpDeclarationHeader.SetColumnSpan(beGoodsLocationPort, 3);
      beGoodsLocationPort.EditMask = "[A-Za-z]{3}";
      beGoodsLocationPort.Location = new System.Drawing.Point(180, 264);
      beGoodsLocationPort.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      beGoodsLocationPort.MenuManager = bmrDocuments;
      beGoodsLocationPort.Name = "beGoodsLocationPort";
      beGoodsLocationPort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
      beGoodsLocationPort.Properties.Mask.EditMask = "[A-Za-z]{3}";
      beGoodsLocationPort.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      beGoodsLocationPort.Properties.Mask.ShowPlaceHolders = false;
      beGoodsLocationPort.Properties.Mask.UseMaskAsDisplayFormat = true;
      repDeclaration.SetRegExMask(beGoodsLocationPort, "IataPortCode");
      beGoodsLocationPort.ShowPlaceHolders = false;
      beGoodsLocationPort.Size = new System.Drawing.Size(58, 20);
      beGoodsLocationPort.TabIndex = 27;
      beGoodsLocationPort.TextBehavior.CueBannerText = null;
      beGoodsLocationPort.UseMaskAsDisplayFormat = true;
      // 
      // beGoodsLocationShed
      // 
      tlpDeclarationHeader.SetColumnSpan(beGoodsLocationShed, 2);
      beGoodsLocationShed.EditMask = "[A-Za-z0-9]{3}";
      beGoodsLocationShed.Location = new System.Drawing.Point(244, 264);
      beGoodsLocationShed.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      beGoodsLocationShed.MenuManager = bmrDocuments;
      beGoodsLocationShed.Name = "beGoodsLocationShed";
      beGoodsLocationShed.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton()});
      beGoodsLocationShed.Properties.Mask.EditMask = "[A-Za-z0-9]{3}";
      beGoodsLocationShed.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      beGoodsLocationShed.Properties.Mask.ShowPlaceHolders = false;
      beGoodsLocationShed.Properties.Mask.UseMaskAsDisplayFormat = true;
      repDeclaration.SetRegExMask(beGoodsLocationShed, "ShedCode");
      beGoodsLocationShed.ShowPlaceHolders = false;
      beGoodsLocationShed.Size = new System.Drawing.Size(58, 20);
      beGoodsLocationShed.TabIndex = 28;
      beGoodsLocationShed.TextBehavior.CueBannerText = null;
      beGoodsLocationShed.UseMaskAsDisplayFormat = true;
      // 
      // txtDanNumber
      // 
      txtDanNumber.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      tlpDeclarationHeader.SetColumnSpan(txtDanNumber, 3);
      txtDanNumber.EditMask = "[0-9]{7}";
      txtDanNumber.Location = new System.Drawing.Point(317, 290);
      txtDanNumber.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      txtDanNumber.MenuManager = bmrDocuments;
      txtDanNumber.Name = "txtDanNumber";
      txtDanNumber.Properties.Mask.EditMask = "[0-9]{7}";
      txtDanNumber.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      txtDanNumber.Properties.Mask.ShowPlaceHolders = false;
      txtDanNumber.Properties.Mask.UseMaskAsDisplayFormat = true;
      repDeclaration.SetRegExMask(txtDanNumber, "DanNumber");
      txtDanNumber.SelectAllOnEnter = true;
      txtDanNumber.ShowPlaceHolders = false;
      txtDanNumber.Size = new System.Drawing.Size(142, 20);
      txtDanNumber.TabIndex = 31;
      txtDanNumber.TextBehavior.CueBannerText = null;
      txtDanNumber.TextBehavior.SelectAllOnEnter = true;
      txtDanNumber.UseMaskAsDisplayFormat = true;
      // 
      // lueBadge
      // 
      lueBadge.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      tlpDeclarationHeader.SetColumnSpan(lueBadge, 2);
      lueBadge.Location = new System.Drawing.Point(329, 3);
      lueBadge.MenuManager = bmrDocuments;
      lueBadge.Name = "lueBadge";
      lueBadge.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      lueBadge.Properties.ShowFooter = false;
      lueBadge.Size = new System.Drawing.Size(130, 20);
      lueBadge.TabIndex = 3;
      // 
      // lueSubDivision
      // 
      lueSubDivision.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      tlpDeclarationHeader.SetColumnSpan(lueSubDivision, 9);
      lueSubDivision.Location = new System.Drawing.Point(148, 29);
      lueSubDivision.MenuManager = bmrDocuments;
      lueSubDivision.Name = "lueSubDivision";
      lueSubDivision.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      lueSubDivision.Properties.ShowFooter = false;
      lueSubDivision.Size = new System.Drawing.Size(311, 20);
      lueSubDivision.TabIndex = 5;
      // 
      // lueBorderTransportMode
      // 
      lueBorderTransportMode.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      tlpDeclarationHeader.SetColumnSpan(lueBorderTransportMode, 9);
      lueBorderTransportMode.Location = new System.Drawing.Point(148, 212);
      lueBorderTransportMode.MenuManager = bmrDocuments;
      lueBorderTransportMode.Name = "lueBorderTransportMode";
      lueBorderTransportMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      lueBorderTransportMode.Properties.ShowFooter = false;
      lueBorderTransportMode.Size = new System.Drawing.Size(311, 20);
      lueBorderTransportMode.TabIndex = 22;
      // 
      // lueInlandTransportMode
      // 
      lueInlandTransportMode.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      tlpDeclarationHeader.SetColumnSpan(lueInlandTransportMode, 9);
      lueInlandTransportMode.Location = new System.Drawing.Point(148, 238);
      lueInlandTransportMode.MenuManager = bmrDocuments;
      lueInlandTransportMode.Name = "lueInlandTransportMode";
      lueInlandTransportMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      lueInlandTransportMode.Properties.ShowFooter = false;
      lueInlandTransportMode.Size = new System.Drawing.Size(311, 20);
      lueInlandTransportMode.TabIndex = 24;
      // 
      // lueFirstDan
      // 
      lueFirstDan.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      tlpDeclarationHeader.SetColumnSpan(lueFirstDan, 6);
      lueFirstDan.Location = new System.Drawing.Point(148, 290);
      lueFirstDan.MenuManager = bmrDocuments;
      lueFirstDan.Name = "lueFirstDan";
      lueFirstDan.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      lueFirstDan.Properties.ShowFooter = false;
      lueFirstDan.Size = new System.Drawing.Size(163, 20);
      lueFirstDan.TabIndex = 30;
      // 
      // txtNetMass
      // 
      txtNetMass.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      tlpDeclarationHeader.SetColumnSpan(txtNetMass, 2);
      txtNetMass.EditMask = "[0-9]{1,11}(\\.[0-9]{1,3})?";
      txtNetMass.Location = new System.Drawing.Point(329, 55);
      txtNetMass.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      txtNetMass.MenuManager = bmrDocuments;
      txtNetMass.Name = "txtNetMass";
      txtNetMass.Properties.Appearance.Options.UseTextOptions = true;
      txtNetMass.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      txtNetMass.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      txtNetMass.Properties.Mask.EditMask = "[0-9]{1,11}(\\.[0-9]{1,3})?";
      txtNetMass.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      txtNetMass.Properties.Mask.ShowPlaceHolders = false;
      txtNetMass.Properties.Mask.UseMaskAsDisplayFormat = true;
      repDeclaration.SetRegExMask(txtNetMass, "NetMass");
      txtNetMass.SelectAllOnEnter = true;
      txtNetMass.ShowPlaceHolders = false;
      txtNetMass.Size = new System.Drawing.Size(130, 20);
      txtNetMass.TabIndex = 9;
      txtNetMass.TextBehavior.CueBannerText = null;
      txtNetMass.TextBehavior.SelectAllOnEnter = true;
      txtNetMass.UseMaskAsDisplayFormat = true;
      // 
      // lblBadge
      // 
      lblBadge.Anchor = System.Windows.Forms.AnchorStyles.Right;
      lblBadge.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      tlpDeclarationHeader.SetColumnSpan(lblBadge, 2);
      lblBadge.Location = new System.Drawing.Point(289, 6);
      lblBadge.Name = "lblBadge";
      lblBadge.Size = new System.Drawing.Size(34, 13);
      lblBadge.TabIndex = 2;
      lblBadge.Text = "Badge:";
      // 
      // lblNetMass
      // 
      lblNetMass.Anchor = System.Windows.Forms.AnchorStyles.Right;
      lblNetMass.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      tlpDeclarationHeader.SetColumnSpan(lblNetMass, 3);
      lblNetMass.Location = new System.Drawing.Point(253, 58);
      lblNetMass.Name = "lblNetMass";
      lblNetMass.Size = new System.Drawing.Size(70, 13);
      lblNetMass.TabIndex = 8;
      lblNetMass.Text = "Net Mass [38]:";
      // 
      // lblRepresentation
      // 
      lblRepresentation.Anchor = System.Windows.Forms.AnchorStyles.Right;
      lblRepresentation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      lblRepresentation.Location = new System.Drawing.Point(187, 6);
      lblRepresentation.Name = "lblRepresentation";
      lblRepresentation.Size = new System.Drawing.Size(101, 13);
      lblRepresentation.TabIndex = 37;
      lblRepresentation.Text = "Representation [14]:";
      // 
      // lblMasterUcr
      // 
      lblMasterUcr.Anchor = System.Windows.Forms.AnchorStyles.Right;
      lblMasterUcr.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      lblMasterUcr.Location = new System.Drawing.Point(34, 58);
      lblMasterUcr.Name = "lblMasterUcr";
      lblMasterUcr.Size = new System.Drawing.Size(84, 13);
      lblMasterUcr.TabIndex = 42;
      lblMasterUcr.Text = "Master UCR [44]:";
      // 
      // lblDeclnUcr
      // 
      lblDeclnUcr.Anchor = System.Windows.Forms.AnchorStyles.Right;
      lblDeclnUcr.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      lblDeclnUcr.Location = new System.Drawing.Point(13, 32);
      lblDeclnUcr.Name = "lblDeclnUcr";
      lblDeclnUcr.Size = new System.Drawing.Size(105, 13);
      lblDeclnUcr.TabIndex = 39;
      lblDeclnUcr.Text = "Declaration UCR [44]:";
      // 
      // lblDeclnCurrency
      // 
      lblDeclnCurrency.Anchor = System.Windows.Forms.AnchorStyles.Right;
      lblDeclnCurrency.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      lblDeclnCurrency.Location = new System.Drawing.Point(18, 6);
      lblDeclnCurrency.Name = "lblDeclnCurrency";
      lblDeclnCurrency.Size = new System.Drawing.Size(100, 13);
      lblDeclnCurrency.TabIndex = 35;
      lblDeclnCurrency.Text = "Decln Currency [44]:";
      // 
      // txtCurrency
      // 
      txtCurrency.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      txtCurrency.EditMask = "";
      txtCurrency.Location = new System.Drawing.Point(124, 3);
      txtCurrency.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
      txtCurrency.MenuManager = bmrDocuments;
      txtCurrency.Name = "txtCurrency";
      txtCurrency.SelectAllOnEnter = true;
      txtCurrency.ShowPlaceHolders = true;
      txtCurrency.Size = new System.Drawing.Size(52, 20);
      txtCurrency.TabIndex = 36;
      txtCurrency.TabStop = false;
      txtCurrency.TextBehavior.CueBannerText = null;
      txtCurrency.TextBehavior.SelectAllOnEnter = true;
      txtCurrency.UseMaskAsDisplayFormat = false;
      // 
      // txtDeclnUcr
      // 
      txtDeclnUcr.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      tlpRightHandPanel.SetColumnSpan(txtDeclnUcr, 3);
      txtDeclnUcr.EditMask = "[0-9][A-Z][A-Z][\\-A-Z0-9\\(\\)]{1,32}";
      txtDeclnUcr.Location = new System.Drawing.Point(124, 29);
      txtDeclnUcr.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      txtDeclnUcr.MenuManager = bmrDocuments;
      txtDeclnUcr.Name = "txtDeclnUcr";
      txtDeclnUcr.Properties.Mask.EditMask = "[0-9][A-Z][A-Z][\\-A-Z0-9\\(\\)]{1,32}";
      txtDeclnUcr.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      txtDeclnUcr.Properties.Mask.ShowPlaceHolders = false;
      txtDeclnUcr.Properties.Mask.UseMaskAsDisplayFormat = true;
      repDeclaration.SetRegExMask(txtDeclnUcr, "DeclarationUcr");
      txtDeclnUcr.SelectAllOnEnter = true;
      txtDeclnUcr.ShowPlaceHolders = false;
      txtDeclnUcr.Size = new System.Drawing.Size(323, 20);
      txtDeclnUcr.TabIndex = 40;
      txtDeclnUcr.TextBehavior.CueBannerText = null;
      txtDeclnUcr.TextBehavior.SelectAllOnEnter = true;
      txtDeclnUcr.UseMaskAsDisplayFormat = true;
      // 
      // txtPartNo
      // 
      txtPartNo.EditMask = "[0-9]{1,3}[A-Z]?";
      txtPartNo.Location = new System.Drawing.Point(453, 29);
      txtPartNo.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      txtPartNo.MenuManager = bmrDocuments;
      txtPartNo.Name = "txtPartNo";
      txtPartNo.Properties.Mask.EditMask = "[0-9]{1,3}[A-Z]?";
      txtPartNo.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      txtPartNo.Properties.Mask.ShowPlaceHolders = false;
      txtPartNo.Properties.Mask.UseMaskAsDisplayFormat = true;
      repDeclaration.SetRegExMask(txtPartNo, "DeclarationUcrPartNumber");
      txtPartNo.SelectAllOnEnter = true;
      txtPartNo.ShowPlaceHolders = false;
      txtPartNo.Size = new System.Drawing.Size(36, 20);
      txtPartNo.TabIndex = 41;
      txtPartNo.TextBehavior.CueBannerText = null;
      txtPartNo.TextBehavior.SelectAllOnEnter = true;
      txtPartNo.UseMaskAsDisplayFormat = true;
      // 
      // txtMasterUcr
      // 
      txtMasterUcr.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      tlpRightHandPanel.SetColumnSpan(txtMasterUcr, 3);
      txtMasterUcr.EditMask = "[A-Z0-9\\-\\(\\)/:]{1,35}";
      txtMasterUcr.Location = new System.Drawing.Point(124, 55);
      txtMasterUcr.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      txtMasterUcr.MenuManager = bmrDocuments;
      txtMasterUcr.Name = "txtMasterUcr";
      txtMasterUcr.Properties.Mask.EditMask = "[A-Z0-9\\-\\(\\)/:]{1,35}";
      txtMasterUcr.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      txtMasterUcr.Properties.Mask.ShowPlaceHolders = false;
      txtMasterUcr.Properties.Mask.UseMaskAsDisplayFormat = true;
      txtMasterUcr.Properties.MaxLength = 35;
      repDeclaration.SetRegExMask(txtMasterUcr, "MasterUcrCharacters");
      txtMasterUcr.SelectAllOnEnter = true;
      txtMasterUcr.ShowPlaceHolders = false;
      txtMasterUcr.Size = new System.Drawing.Size(323, 20);
      txtMasterUcr.TabIndex = 43;
      txtMasterUcr.TextBehavior.CueBannerText = null;
      txtMasterUcr.TextBehavior.SelectAllOnEnter = true;
      txtMasterUcr.UseMaskAsDisplayFormat = true;
      // 
      // pnlSupplementaryControls
      // 
      pnlSupplementaryControls.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      tlpRightHandPanel.SetColumnSpan(pnlSupplementaryControls, 5);
      pnlSupplementaryControls.Dock = System.Windows.Forms.DockStyle.Fill;
      pnlSupplementaryControls.Location = new System.Drawing.Point(3, 81);
      pnlSupplementaryControls.Name = "pnlSupplementaryControls";
      pnlSupplementaryControls.Size = new System.Drawing.Size(499, 231);
      pnlSupplementaryControls.TabIndex = 44;
      // 
      // lueRepresentation
      // 
      lueRepresentation.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      lueRepresentation.Location = new System.Drawing.Point(294, 3);
      lueRepresentation.MenuManager = bmrDocuments;
      lueRepresentation.Name = "lueRepresentation";
      lueRepresentation.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      lueRepresentation.Properties.DropDownRows = 3;
      lueRepresentation.Properties.ShowFooter = false;
      lueRepresentation.Size = new System.Drawing.Size(153, 20);
      lueRepresentation.TabIndex = 38;
      // 
      // barDockControlTop
      // 
      barDockControlTop.Location = new System.Drawing.Point(0, 0);
      barDockControlTop.Size = new System.Drawing.Size(0, 0);
      // 
      // barDockControlBottom
      // 
      barDockControlBottom.Location = new System.Drawing.Point(0, 0);
      barDockControlBottom.Size = new System.Drawing.Size(0, 0);
      // 
      // barDockControlLeft
      // 
      barDockControlLeft.Location = new System.Drawing.Point(0, 0);
      barDockControlLeft.Size = new System.Drawing.Size(0, 0);
      // 
      // barDockControlRight
      // 
      barDockControlRight.Location = new System.Drawing.Point(0, 0);
      barDockControlRight.Size = new System.Drawing.Size(0, 0);
      // 
      // btnNewDocument
      // 
      btnNewDocument.Id = -1;
      btnNewDocument.Name = "btnNewDocument";
      // 
      // btnDeleteDocument
      // 
      btnDeleteDocument.Id = -1;
      btnDeleteDocument.Name = "btnDeleteDocument";
      // 
      // btnAddDocumentFromClient
      // 
      btnAddDocumentFromClient.Id = -1;
      btnAddDocumentFromClient.Name = "btnAddDocumentFromClient";
      // 
      // barStaticItem1
      // 
      barStaticItem1.Id = -1;
      barStaticItem1.Name = "barStaticItem1";
      barStaticItem1.TextAlignment = System.Drawing.StringAlignment.Near;
      // 
      // tlpEori
      // 
      tlpEori.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      tlpEori.ColumnCount = 4;
      tlpEori.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 145F));
      tlpEori.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      tlpEori.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 145F));
      tlpEori.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      tlpEori.Controls.Add(lblRegisteredConsignee, 0, 0);
      tlpEori.Controls.Add(txtRegisteredConsignee, 1, 0);
      tlpEori.Controls.Add(lblGovernmentContractor, 2, 0);
      tlpEori.Controls.Add(txtGovermentContractor, 3, 0);
      tlpEori.Location = new System.Drawing.Point(3, 411);
      tlpEori.Name = "tlpEori";
      tlpEori.RowCount = 1;
      tlpEori.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
      tlpEori.Size = new System.Drawing.Size(560, 29);
      tlpEori.TabIndex = 4;
      // 
      // lblRegisteredConsignee
      // 
      lblRegisteredConsignee.Anchor = System.Windows.Forms.AnchorStyles.Right;
      lblRegisteredConsignee.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      lblRegisteredConsignee.Location = new System.Drawing.Point(10, 8);
      lblRegisteredConsignee.Name = "lblRegisteredConsignee";
      lblRegisteredConsignee.Size = new System.Drawing.Size(132, 13);
      lblRegisteredConsignee.TabIndex = 0;
      lblRegisteredConsignee.Text = "Registered Consignee [44]:";
      // 
      // txtRegisteredConsignee
      // 
      txtRegisteredConsignee.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      txtRegisteredConsignee.EditMask = "[A-Z0-9]{12}";
      txtRegisteredConsignee.Location = new System.Drawing.Point(148, 4);
      txtRegisteredConsignee.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      txtRegisteredConsignee.MenuManager = bmrDocuments;
      txtRegisteredConsignee.Name = "txtRegisteredConsignee";
      txtRegisteredConsignee.Properties.Mask.EditMask = "[A-Z0-9]{12}";
      txtRegisteredConsignee.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      txtRegisteredConsignee.Properties.Mask.ShowPlaceHolders = false;
      txtRegisteredConsignee.Properties.Mask.UseMaskAsDisplayFormat = true;
      repDeclaration.SetRegExMask(txtRegisteredConsignee, "RegisteredConsignee");
      txtRegisteredConsignee.SelectAllOnEnter = true;
      txtRegisteredConsignee.ShowPlaceHolders = false;
      txtRegisteredConsignee.Size = new System.Drawing.Size(129, 20);
      txtRegisteredConsignee.TabIndex = 1;
      txtRegisteredConsignee.TextBehavior.CueBannerText = null;
      txtRegisteredConsignee.TextBehavior.SelectAllOnEnter = true;
      txtRegisteredConsignee.UseMaskAsDisplayFormat = true;
      // 
      // lblGovernmentContractor
      // 
      lblGovernmentContractor.Anchor = System.Windows.Forms.AnchorStyles.Right;
      lblGovernmentContractor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
      lblGovernmentContractor.Location = new System.Drawing.Point(283, 8);
      lblGovernmentContractor.Name = "lblGovernmentContractor";
      lblGovernmentContractor.Size = new System.Drawing.Size(139, 13);
      lblGovernmentContractor.TabIndex = 2;
      lblGovernmentContractor.Text = "Government Contractor [44]:";
      // 
      // txtGovermentContractor
      // 
      txtGovermentContractor.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      txtGovermentContractor.EditMask = "[A-Z0-9]{12}";
      txtGovermentContractor.Location = new System.Drawing.Point(428, 4);
      txtGovermentContractor.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      txtGovermentContractor.MenuManager = bmrDocuments;
      txtGovermentContractor.Name = "txtGovermentContractor";
      txtGovermentContractor.Properties.Mask.EditMask = "[A-Z0-9]{12}";
      txtGovermentContractor.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      txtGovermentContractor.Properties.Mask.ShowPlaceHolders = false;
      txtGovermentContractor.Properties.Mask.UseMaskAsDisplayFormat = true;
      repDeclaration.SetRegExMask(txtGovermentContractor, "GovernmentContractor");
      txtGovermentContractor.SelectAllOnEnter = true;
      txtGovermentContractor.ShowPlaceHolders = false;
      txtGovermentContractor.Size = new System.Drawing.Size(129, 20);
      txtGovermentContractor.TabIndex = 3;
      txtGovermentContractor.TextBehavior.CueBannerText = null;
      txtGovermentContractor.TextBehavior.SelectAllOnEnter = true;
      txtGovermentContractor.UseMaskAsDisplayFormat = true;
      // 
      // cbmDeclarationHeader
      // 
      cbmDeclarationHeader.BoundType = typeof(Declaration);
      dateConverter1.FormatString = "G";
      numericRangeConverter1.FormatString = "n2";
      numericRangeConverter1.MaxValue = 9999999999.99m;
      numericRangeConverter1.MinValue = 0m;
      defaultConverter11.Editability = FensaFen.UI.Editability.Never;
      listConverter1.DisplayMember = "Value";
      listConverter1.Editability = FensaFen.UI.Editability.Always;
      listConverter1.ListSource = null;
      listConverter2.DisplayMember = "Role";
      listConverter2.ListSource = null;
      listConverter3.Editability = FensaFen.UI.Editability.Always;
      listConverter3.ListSource = null;
      listConverter4.ListSource = null;
      listConverter5.ListSource = null;
      listConverter6.DisplayMember = "Code";
      listConverter6.ListSource = null;
      listConverter7.DisplayMember = "Code";
      listConverter7.ListSource = null;
      numericRangeConverter2.FormatString = "n3";
      numericRangeConverter2.MaxValue = 99999999999.999D;
      numericRangeConverter2.MinValue = 0D;
      cbmDeclarationHeader.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(dteAcceptance, typeof(Declaration), "AcceptanceTime", dateConverter1));
      cbmDeclarationHeader.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(txtTotalPackages, typeof(Declaration), "SadHeader.TotalPackages", defaultConverter1));
      cbmDeclarationHeader.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(txtTraderReference, typeof(Declaration), "SadHeader.TraderReference", defaultConverter2));
      cbmDeclarationHeader.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(txtTransportId, typeof(Declaration), "SadHeader.TransportIdentification", defaultConverter3));
      cbmDeclarationHeader.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(txtInvoiceTotal, typeof(Declaration), "SadHeader.InvoiceAmount", numericRangeConverter1));
      cbmDeclarationHeader.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(txtDanNumber, typeof(Declaration), "SadHeader.FirstDefermentNumber", defaultConverter4));
      cbmDeclarationHeader.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(txtSecondDan, typeof(Declaration), "SadHeader.SecondDefermentNumber", defaultConverter5));
      cbmDeclarationHeader.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(txtRegisteredConsignee, typeof(Declaration), "SadHeader.RegisteredConsigneeEori", defaultConverter6));
      cbmDeclarationHeader.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(txtGovermentContractor, typeof(Declaration), "SadHeader.GovernmentContractorEori", defaultConverter7));
      cbmDeclarationHeader.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(txtDeclnUcr, typeof(Declaration), "SadHeader.DeclarationUcr", defaultConverter8));
      cbmDeclarationHeader.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(txtPartNo, typeof(Declaration), "SadHeader.DeclartionUcrPartNumber", defaultConverter9));
      cbmDeclarationHeader.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(txtMasterUcr, typeof(Declaration), "SadHeader.MasterUcr", defaultConverter10));
      cbmDeclarationHeader.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(txtCurrency, typeof(Declaration), "SadHeader.DeclarationCurrency.Code", defaultConverter11));
      cbmDeclarationHeader.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(lueRepresentation, typeof(Declaration), "SadHeader.Representation", listConverter1));
      cbmDeclarationHeader.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(lueBadge, typeof(Declaration), "SadHeader.Badge", listConverter2));
      cbmDeclarationHeader.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(lueSubDivision, typeof(Declaration), "SadHeader.SubDivision", listConverter3));
      cbmDeclarationHeader.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(lueFirstDan, typeof(Declaration), "SadHeader.FirstDanPrefix", listConverter4));
      cbmDeclarationHeader.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(lueSecondDan, typeof(Declaration), "SadHeader.SecondDanPrefix", listConverter5));
      cbmDeclarationHeader.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(lueBorderTransportMode, typeof(Declaration), "SadHeader.BorderTransportMode", listConverter6));
      cbmDeclarationHeader.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(lueInlandTransportMode, typeof(Declaration), "SadHeader.InlandTransportMode", listConverter7));
      cbmDeclarationHeader.Descriptors.Add(new FensaFen.UI.WinForms.ControlBindingDescriptor(txtNetMass, typeof(Declaration), "SadHeader.NetMass", numericRangeConverter2));
      // 
      // tlpStatementAndDocuments
      // 
      tlpStatementAndDocuments.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      tlpStatementAndDocuments.ColumnCount = 3;
      tlpStatementAndDocuments.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      tlpStatementAndDocuments.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 6F));
      tlpStatementAndDocuments.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      tlpStatementAndDocuments.Controls.Add(pnlDocuments, 2, 0);
      tlpStatementAndDocuments.Controls.Add(pnlAiStatements, 0, 0);
      tlpStatementAndDocuments.Location = new System.Drawing.Point(4, 440);
      tlpStatementAndDocuments.Name = "tlpStatementAndDocuments";
      tlpStatementAndDocuments.RowCount = 1;
      tlpStatementAndDocuments.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      tlpStatementAndDocuments.Size = new System.Drawing.Size(973, 136);
      tlpStatementAndDocuments.TabIndex = 6;
      // 
      // pnlDocuments
      // 
      pnlDocuments.Dock = System.Windows.Forms.DockStyle.Fill;
      pnlDocuments.Location = new System.Drawing.Point(492, 3);
      pnlDocuments.Name = "pnlDocuments";
      pnlDocuments.Size = new System.Drawing.Size(478, 130);
      pnlDocuments.TabIndex = 1;
      // 
      // pnlAiStatements
      // 
      pnlAiStatements.Dock = System.Windows.Forms.DockStyle.Fill;
      pnlAiStatements.Location = new System.Drawing.Point(3, 3);
      pnlAiStatements.Name = "pnlAiStatements";
      pnlAiStatements.Size = new System.Drawing.Size(477, 130);
      pnlAiStatements.TabIndex = 0;
      // 
      // edcConsignor
      // 
      edcConsignor.Anchor = System.Windows.Forms.AnchorStyles.None;
      edcConsignor.DoNotSendToBackWhenMinimized = false;
      edcConsignor.Location = new System.Drawing.Point(4, 7);
      edcConsignor.Name = "edcConsignor";
      edcConsignor.PanelDepth = 60;
      edcConsignor.PanelMaxHeight = 150;
      edcConsignor.Size = new System.Drawing.Size(318, 60);
      edcConsignor.TabIndex = 0;
      edcConsignor.UserControlOffset = 2;
      // 
      // edcConsignee
      // 
      edcConsignee.Anchor = System.Windows.Forms.AnchorStyles.None;
      edcConsignee.DoNotSendToBackWhenMinimized = false;
      edcConsignee.Location = new System.Drawing.Point(328, 7);
      edcConsignee.Name = "edcConsignee";
      edcConsignee.PanelDepth = 60;
      edcConsignee.PanelMaxHeight = 150;
      edcConsignee.Size = new System.Drawing.Size(318, 60);
      edcConsignee.TabIndex = 1;
      edcConsignee.UserControlOffset = 2;
      // 
      // edcDeclarant
      // 
      edcDeclarant.Anchor = System.Windows.Forms.AnchorStyles.None;
      edcDeclarant.DoNotSendToBackWhenMinimized = false;
      edcDeclarant.Location = new System.Drawing.Point(656, 7);
      edcDeclarant.Name = "edcDeclarant";
      edcDeclarant.PanelDepth = 60;
      edcDeclarant.PanelMaxHeight = 150;
      edcDeclarant.Size = new System.Drawing.Size(318, 60);
      edcDeclarant.TabIndex = 2;
      edcDeclarant.UserControlOffset = 2;
      // 
      // eucPremisesSupervisingOffice
      // 
      eucPremisesSupervisingOffice.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      eucPremisesSupervisingOffice.Location = new System.Drawing.Point(566, 385);
      eucPremisesSupervisingOffice.Name = "eucPremisesSupervisingOffice";
      eucPremisesSupervisingOffice.PanelCollapsedHeight = 54;
      eucPremisesSupervisingOffice.PanelExpandedHeight = 0;
      eucPremisesSupervisingOffice.Size = new System.Drawing.Size(410, 54);
      eucPremisesSupervisingOffice.TabIndex = 5;
      eucPremisesSupervisingOffice.UserControlOffset = 1;
      // 
      // tlpRightHandPanel
      // 
      tlpRightHandPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
      tlpRightHandPanel.ColumnCount = 5;
      tlpRightHandPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 121F));
      tlpRightHandPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 58F));
      tlpRightHandPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 112F));
      tlpRightHandPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      tlpRightHandPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 55F));
      tlpRightHandPanel.Controls.Add(lblDeclnCurrency, 0, 0);
      tlpRightHandPanel.Controls.Add(txtCurrency, 1, 0);
      tlpRightHandPanel.Controls.Add(lblRepresentation, 2, 0);
      tlpRightHandPanel.Controls.Add(lueRepresentation, 3, 0);
      tlpRightHandPanel.Controls.Add(lblDeclnUcr, 0, 1);
      tlpRightHandPanel.Controls.Add(lblMasterUcr, 0, 2);
      tlpRightHandPanel.Controls.Add(txtDeclnUcr, 1, 1);
      tlpRightHandPanel.Controls.Add(txtPartNo, 4, 1);
      tlpRightHandPanel.Controls.Add(txtMasterUcr, 1, 2);
      tlpRightHandPanel.Controls.Add(pnlSupplementaryControls, 0, 3);
      tlpRightHandPanel.Location = new System.Drawing.Point(474, 69);
      tlpRightHandPanel.Name = "tlpRightHandPanel";
      tlpRightHandPanel.RowCount = 4;
      tlpRightHandPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
      tlpRightHandPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
      tlpRightHandPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
      tlpRightHandPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      tlpRightHandPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      tlpRightHandPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      tlpRightHandPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      tlpRightHandPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      tlpRightHandPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      tlpRightHandPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      tlpRightHandPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      tlpRightHandPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
      tlpRightHandPanel.Size = new System.Drawing.Size(505, 315);
      tlpRightHandPanel.TabIndex = 35;
      // 
      // DeclarationHeaderView
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(tlpRightHandPanel);
      this.Controls.Add(tlpStatementAndDocuments);
      this.Controls.Add(tlpEori);
      this.Controls.Add(tlpDeclarationHeader);
      this.Controls.Add(barDockControlLeft);
      this.Controls.Add(barDockControlRight);
      this.Controls.Add(barDockControlBottom);
      this.Controls.Add(barDockControlTop);
      this.Controls.Add(eucPremisesSupervisingOffice);
      this.Controls.Add(edcConsignor);
      this.Controls.Add(edcConsignee);
      this.Controls.Add(edcDeclarant);
      this.Name = "DeclarationHeaderView";
      this.Size = new System.Drawing.Size(980, 579);
      this.Resize += new System.EventHandler(DeclarationHeaderView_Resize);
      tlpDeclarationHeader.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(txtSecondDan.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(bmrDocuments)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(lueSecondDan.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(dteAcceptance.Properties.VistaTimeProperties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(dteAcceptance.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(txtTotalPackages.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(txtTraderReference.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(txtTransportId.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(beInvoiceCurrency.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(txtInvoiceTotal.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(txtGoodsLocationCountry.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(beGoodsLocationPort.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(beGoodsLocationShed.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(txtDanNumber.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(lueBadge.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(lueSubDivision.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(lueBorderTransportMode.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(lueInlandTransportMode.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(lueFirstDan.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(txtNetMass.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(txtCurrency.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(txtDeclnUcr.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(txtPartNo.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(txtMasterUcr.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(lueRepresentation.Properties)).EndInit();
      tlpEori.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(txtRegisteredConsignee.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(txtGovermentContractor.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(cbmDeclarationHeader)).EndInit();
      tlpStatementAndDocuments.ResumeLayout(false);
      tlpRightHandPanel.ResumeLayout(false);
      this.ResumeLayout(false);
    }
  }
}
