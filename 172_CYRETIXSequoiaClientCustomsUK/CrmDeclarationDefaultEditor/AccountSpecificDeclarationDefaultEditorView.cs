/*
 * Edits per-account customs declaration defaults on two tabs. Each control is bound through
 * cbmDeclarationDefaults to a CrmDeclarationDefaultEditorViewObject. Assigning Presenter wires the
 * lookup commands. SetBindingSource then attaches the current view object and applies the initial
 * editability. After that, the Set/Apply methods add more bindings whose lists come from the
 * presenter. Controls are enabled or locked by changing the Editability of their binding's
 * converter, not the control's Enabled flag. Methods that read BindingSource.Current or look up a
 * descriptor need SetBindingSource, or the call that adds that descriptor, to have run first.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
using DevExpress.XtraEditors.Controls;
using FensaFen.UI;
using FensaFen.UI.WinForms;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Customs.UK.CrmDeclarationDefaultEditor
{
  [ExcludeFromCodeCoverage]
  public partial class AccountSpecificDeclarationDefaultEditorView : BaseAsynchronousDataView, IAccountSpecificDeclarationDefaultEditorView
  {
    /// <summary>
    /// Assigned only through Presenter. The checkbox handlers call its commands, so it must be set
    /// before the user can change those checkboxes.
    /// </summary>
    private IAccountSpecificDeclarationDefaultEditorPresenter m_Presenter;
    /// <summary>
    /// Captured in SetBindingSource and written directly by the final supplementary handler, rather
    /// than going through the binding.
    /// </summary>
    private CrmDeclarationDefaultEditorViewObject m_ViewObject;

    public AccountSpecificDeclarationDefaultEditorView(IUnityContainer container): base(container)
    {
      InitializeComponent();
      // Removing first keeps each handler attached exactly once. Removing a handler that isn't
      // attached does nothing.
      UnBindUiEvents();
      BindUiEvents();
    }
    
    public IAccountSpecificDeclarationDefaultEditorPresenter Presenter
    {
      get { return m_Presenter; }
      set
      {
        m_Presenter = value;
        // Wiring runs on every assignment, so the commands bound are those of the presenter just
        // set.
        OnPresenterSet();
      }
    }

    #region IAccountSpecificDeclarationDefaultEditorView Impl

    public void SetBindingSource(BindingSource source)
    {
      cbmDeclarationDefaults.BindingSource = source;

      // The member name comes from a lambda, so the binding path follows the property if it is
      // renamed. The country binding is added here rather than with the designer's bindings.
      string memberName = Utilities.GetMemberName<CrmDeclarationDefaultEditorViewObject>(x => x.DefaultCountry);
      this.cbmDeclarationDefaults.Descriptors.Add(new ControlBindingDescriptor(this.elcDefaultCountry, typeof(CrmDeclarationDefaultEditorViewObject), memberName));

      // The cast throws if the source's current item is another type. The stored values set the
      // starting editability because CheckedChanged only fires on later changes.
      var viewObject = (CrmDeclarationDefaultEditorViewObject)cbmDeclarationDefaults.BindingSource.Current;
      m_ViewObject = viewObject;
      ToggleEditability(viewObject.CfspAuthorised);
      ToggleDefaultsForPrimaryDeclarant(viewObject.IsPrimaryDeclarant);
    }

    private void UnBindUiEvents()
    {
      chkIsPrimaryDeclarant.CheckedChanged -= OnPrimaryDeclarantCheckedChanged;
      chkCfspTrader.CheckedChanged -= OnCfspTraderCheckedChanged;
      chkFinalSupplementaryDeclarations.CheckedChanged -= OnFinalSupplementaryDeclarationsStateChanged;
    }

    private void BindUiEvents()
    {
      chkIsPrimaryDeclarant.CheckedChanged += OnPrimaryDeclarantCheckedChanged;
      chkCfspTrader.CheckedChanged += OnCfspTraderCheckedChanged;
      chkFinalSupplementaryDeclarations.CheckedChanged += OnFinalSupplementaryDeclarationsStateChanged;
    }

    public void ApplyListBuilder(IListBuilder listBuilder)
    {
      // The builder receives the whole binding manager. Afterwards the subdivision editability is
      // reapplied from the current object's IsPrimaryDeclarant.
      listBuilder.BuildList(this.cbmDeclarationDefaults);

      var viewObject = (CrmDeclarationDefaultEditorViewObject)this.cbmDeclarationDefaults.BindingSource.Current;
      ToggleDefaultsForPrimaryDeclarant(viewObject.IsPrimaryDeclarant);
    }

    public void SetRepresentationList(BindingSource representationListBindingSource)
    {
      ListConverter representationListConverter = new ListConverter(typeof(RepresentationViewObject));
      // A descriptor is added on every call, so this is meant to run once per binding source.
      ControlBindingDescriptor representationBindingDescriptor = cbmDeclarationDefaults.Descriptors.Add(lueRepresentation,
                                                                                Utilities.GetMemberName<CrmDeclarationDefaultEditorViewObject>(
                                                                                  x => x.DefaultRepresentation),
                                                                                representationListConverter);
      representationListConverter.ListSource = representationListBindingSource;
      // OnPropertyChanged writes a selection to the view object as soon as it changes. Refresh
      // then pulls the current value into the control now that its list exists.
      representationBindingDescriptor.DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
      representationBindingDescriptor.Refresh();
    }

    public void ApplyBadgeListConverter(ListConverter listConverter)
    {
      // Removing first replaces the designer's badge binding, so lueBadge keeps a single
      // descriptor using the supplied converter.
      cbmDeclarationDefaults.Descriptors.Remove(lueBadge);
      cbmDeclarationDefaults.Descriptors.Add(new ControlBindingDescriptor(lueBadge, typeof(CrmDeclarationDefaultEditorViewObject),
        Utilities.GetMemberName<CrmDeclarationDefaultEditorViewObject>(x => x.DefaultIsdBadgeCode), listConverter));

      // The lookup is given the same display and value fields as the converter, so the shown text
      // and the stored value agree.
      lueBadge.Properties.DisplayMember = listConverter.DisplayMember;
      lueBadge.Properties.ValueMember = listConverter.ValueMember;
    }

    public void SetBranchReferenceGrid(Control controlToSet)
    {
      // Adds the control, filled to the panel. A second call adds a second control alongside the
      // first.
      pnlCfspBranchReference.DataBindings.Clear();
      pnlCfspBranchReference.Controls.Add(controlToSet);
      controlToSet.Dock = DockStyle.Fill;
    }

    #endregion

    private void OnPresenterSet()
    {
      BaseHostPresenter = Presenter;
      LookupControlShowLookupCommandBinder.Bind(Presenter.LookupCountryCommand, this.elcDefaultCountry);
      // Both a lookup key press and the editor button run the same command with the editor's text.
      // HostClosed unbinds both.
      ButtonEditLookupKeyPressCommandBinder.Bind(Presenter.LookupDefaultRemovalCustomerCommand, this.beDefaultWarehouseRemovalCustomer, b => b.Text);
      ButtonEditButtonClickedCommandBinder.Bind(Presenter.LookupDefaultRemovalCustomerCommand, this.beDefaultWarehouseRemovalCustomer, b => b.Text);
    }

    public void UpdateDefermentControlEnabled(bool enabled)
    {
      txtDanNumber.Enabled = enabled;
    }

    public void SetWarehouseSitesList(System.Collections.Generic.IList<string> sites)
    {
      ListConverter warehouseSitesConverter = new ListConverter(typeof(string));
      ControlBindingDescriptor warehouseSitesBindingDescriptor = cbmDeclarationDefaults.Descriptors.Add(lueSites,
                                                                                Utilities.GetMemberName<CrmDeclarationDefaultEditorViewObject>(
                                                                                  x => x.WarehouseSite), warehouseSitesConverter);
      warehouseSitesConverter.ListSource = new BindingSource{DataSource = sites};
      warehouseSitesBindingDescriptor.DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
      warehouseSitesBindingDescriptor.Refresh();
    }

    public void EnableWarehouseSites(bool enable)
    {
      SuspendLayout();
      // Needs a lueSites descriptor, which exists only after SetWarehouseSitesList has run,
      // because SetControlEditabilty casts the result of Descriptors.Get.
      SetControlEditabilty(enable ? Editability.Editable : Editability.None, lueSites);
      ResumeLayout();
    }

    public void EnableDefaultWarehouse(bool enable)
    {
      SuspendLayout();
      SetControlEditabilty(enable ? Editability.Editable : Editability.None, beDefaultWarehouse);
      ResumeLayout();

      // Lookup commands are bound only while the warehouse editor is editable, so a locked editor
      // triggers no premises lookups.
      if (enable)
      {
        ButtonEditLookupKeyPressCommandBinder.Bind(Presenter.LookupWarehousePremisesCommand, beDefaultWarehouse, b => b.Text);
        ButtonEditButtonClickedCommandBinder.Bind(Presenter.LookupWarehousePremisesCommand, beDefaultWarehouse, b => b.Text);
        ButtonEditEnterPressedCommandBinder.Bind(Presenter.LookupWarehousePremisesCommand, beDefaultWarehouse, b => b.Text);
      }
      else
      {
        ButtonEditLookupKeyPressCommandBinder.Unbind(beDefaultWarehouse);
        ButtonEditButtonClickedCommandBinder.Unbind(beDefaultWarehouse);
        ButtonEditEnterPressedCommandBinder.Unbind(beDefaultWarehouse);
      }
    }

    private void OnCfspTraderCheckedChanged(object sender, EventArgs e)
    {
      // Checking unlocks the CFSP controls locally. Unchecking hands off to the presenter with the
      // handlers detached, so checkbox changes the command makes do not re-enter these handlers.
      if (chkCfspTrader.Checked)
      {
        ToggleEditability(true);
      }
      else
      {
        UnBindUiEvents();
        m_Presenter.CfspAuthorisedStateChangedCommand.Execute(null);
        BindUiEvents();
      }
    }

    public void DisableCfspControls()
    {
      // Besides locking the controls, this also sets CfspAuthorised to false on the current view
      // object.
      ToggleEditability(false);
    }

    private void OnPrimaryDeclarantCheckedChanged(object sender, EventArgs e)
    {
      ToggleDefaultsForPrimaryDeclarant(chkIsPrimaryDeclarant.Checked);
    }

    private void ToggleDefaultsForPrimaryDeclarant(bool isPrimaryDeclarant)
    {
      SuspendLayout();
      // With IsPrimaryDeclarant false, both subdivision controls get Editability.None.
      SetControlEditabilty(isPrimaryDeclarant ? Editability.Editable : Editability.None, chkDefaultNonInventoryLinkedSubDivision);
      SetControlEditabilty(isPrimaryDeclarant ? Editability.Editable : Editability.None, lueOceanSubDivision);
      ResumeLayout();
    }

    private void ToggleEditability(bool authorisedChecked)
    {
      var controlEditability = Editability.Editable;
      // Example: SetBindingSource with CfspAuthorised false locks all five CFSP controls and
      // writes false back to the flag.
      if (!authorisedChecked)
      {
        controlEditability = Editability.None;
      }

      SetControlEditabilty(controlEditability, chkFinalSupplementaryDeclarations);
      SetControlEditabilty(controlEditability, chkSupplementaryDeclarations);
      SetControlEditabilty(controlEditability, txtSfdCpcCode);
      SetControlEditabilty(controlEditability, txtIsdCpcCode);
      SetControlEditabilty(controlEditability, txtIswCpcCode);

      if (!authorisedChecked)
      {
        
        // Forcing the flag false keeps the stored value consistent with the locked controls,
        // whatever caused the call.
        var viewObject = (CrmDeclarationDefaultEditorViewObject)cbmDeclarationDefaults.BindingSource.Current;
        viewObject.CfspAuthorised = false;
      }
    }

    private void SetControlEditabilty(Editability controlEditability, Control control)
    {
      // Editability lives on the binding's converter, so the control must already have a
      // descriptor in cbmDeclarationDefaults.
      ControlBindingDescriptor descriptor = (ControlBindingDescriptor)cbmDeclarationDefaults.Descriptors.Get(control);
      descriptor.DataConverter.Editability = controlEditability;
    }

    private void OnDefaultWarehouseValidating(object sender, CancelEventArgs e)
    {
      // Cancelling keeps focus in the editor while the presenter rejects the entered warehouse
      // text.
      e.Cancel = !Presenter.ValidateWarehouse(beDefaultWarehouse.Text);
    }

    public void HostClosed()
    {
      // Handlers are detached before the binding manager is disposed, so a late CheckedChanged
      // can't reach the disposed bindings.
      UnBindUiEvents();

      cbmDeclarationDefaults.Dispose();
      ButtonEditLookupKeyPressCommandBinder.Unbind(beDefaultWarehouseRemovalCustomer);
      ButtonEditButtonClickedCommandBinder.Unbind(beDefaultWarehouseRemovalCustomer);
    }

    private void OnFinalSupplementaryDeclarationsStateChanged(object sender, EventArgs e)
    {
      if (!chkFinalSupplementaryDeclarations.Checked)
      {
        // The flag is cleared before the presenter's command runs, so the command sees the
        // unchecked value. Checking only sets the flag.
        m_ViewObject.RequiresFinalSupplementaryDeclaration = false;
        m_Presenter.FinalSupplementaryDeclarationsStateChangedCommand.Execute(null);
      }
      else
      {
        m_ViewObject.RequiresFinalSupplementaryDeclaration = true;
      }
    }

    /// <summary>
    /// Explicit implementation that forwards the interface's Validate to the inherited Validate.
    /// </summary>
    bool IAccountSpecificDeclarationDefaultEditorView.Validate()
    {
      return base.Validate();
    }

  }
}
