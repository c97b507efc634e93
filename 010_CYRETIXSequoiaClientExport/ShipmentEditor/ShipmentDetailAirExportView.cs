/*
 * Code-behind for the air export shipment detail panel: a control binding manager ties the
 * designer's editors to properties of the current shipment row, and the presenter supplies the
 * commands behind the lookups, context menu items and clickable labels. The constructor adds the
 * origin, destination and carrier bindings and hides the context menu. Assigning Presenter then
 * wires the commands and the fallback status bindings. ConfigureUserControls and SetBindingSource
 * prepare the consignor and consignee account controls, whose changes are written back into the
 * binding source's current row. HostClosed undoes the event hooks and drops the binding source and
 * persistence controller.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Core.ShipmentEditor;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.AccountEditControl;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.ShipmentEditor;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
using CYRETIX.Sequoia.Controls.WinForms.CoreControls;
using CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders;
using DevExpress.XtraEditors;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.UI;
using FensaFen.UI.WinForms;
using Microsoft.Practices.Unity;
using Properties = CYRETIX.Sequoia.Client.Export.Properties;

namespace CYRETIX.Sequoia.Client.Export.ShipmentEditor
{
    public partial class ShipmentDetailAirExportView : UserControl, IShipmentDetailAirExportView
    {

        /// <summary>
        /// The Presenter getter returns this field, so an assigned presenter that does not
        /// implement the air-export interface reads back as null.
        /// </summary>
        private IShipmentDetailAirExportViewPresenter m_Presenter;
        /// <summary>
        /// Passed to both account controls in SetBindingSource and cleared in HostClosed.
        /// </summary>
        private IPersistenceController m_PersistenceController;

        public ShipmentDetailAirExportView()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it adds descriptors to cbmShipment,
            // which the designer creates and fills there.
            SetCustomBindings();
            // The designer attaches the task menu to the control; this detaches it until the
            // presenter enables it with EnableContextMenu(true).
            EnableContextMenu(false);
        }

        public IShipmentDetailViewPresenter Presenter
        {
            get { return m_Presenter; }
            set
            {
                m_Presenter = value as IShipmentDetailAirExportViewPresenter;
                OnPresenterSet();
            }
        }

        public void OnPresenterSet()
        {
            // These binds run before the null check below, so that check only guards the fallback
            // status bindings.
            LookupControlShowLookupCommandBinder.Bind(Presenter.LookupCarrierCommand, elcCarrier);
            LookupControlShowLookupCommandBinder.Bind(Presenter.LookupOriginPortCommand, elcOrigin);
            LookupControlShowLookupCommandBinder.Bind(Presenter.LookupDestinationPortCommand, elcDestination);
            BarItemClickedCommandBinder.Bind(m_Presenter.SendFhlCommand, btnSendFhl);
            BarItemClickedCommandBinder.Bind(m_Presenter.OpenAirWaybillCommand, btnOpenAirWaybill);
            BarItemClickedCommandBinder.Bind(m_Presenter.OpenBarcodeLabelCommand, btnBarcodeLabel);
            BarItemClickedCommandBinder.Bind(m_Presenter.OpenConsignmentSecurityDeclarationCommand, btnConsignmentSecurityDeclaration);
            if (m_Presenter == null || m_Presenter.FallbackStatusViewObject == null)
            {
                return;
            }

            FallbackStatusViewObject viewObj = m_Presenter.FallbackStatusViewObject;
            // Status text and location are bound with formatting off, and the date with formatting
            // on. All three use OnPropertyChanged, so edits reach the view object on each change
            // rather than on validation.
            txtFallbackStatusDescription.DataBindings.Add(Utilities.GetMemberName<TextboxCore>(x => x.EditValue),
                                                          viewObj,
                                                          Utilities.GetMemberName<FallbackStatusViewObject>(
                                                              x => x.StatusText), false,
                                                          DataSourceUpdateMode.OnPropertyChanged);
            txtFallbackStatusDate.DataBindings.Add(Utilities.GetMemberName<TextboxCore>(x => x.EditValue),
                                                   viewObj,
                                                   Utilities.GetMemberName<FallbackStatusViewObject>(
                                                       x => x.StatusDate), true, DataSourceUpdateMode.OnPropertyChanged);
            txtFallbackLocation.DataBindings.Add(Utilities.GetMemberName<TextboxCore>(x => x.EditValue), viewObj,
                                                 Utilities.GetMemberName<FallbackStatusViewObject>(x => x.Location), false,
                                                 DataSourceUpdateMode.OnPropertyChanged);
        }

        private void SetCustomBindings()
        {
            // Binding paths are taken from the shipment property descriptors rather than written
            // as literals, so they follow the property names.
            EntityPropertyDescriptors.ShipmentPropertyDescriptor shipmentPropertyDescriptor = EntityPropertyDescriptors.Shipment;
            AddNewControlBindingDescriptor(elcOrigin, shipmentPropertyDescriptor.Origin.Name);
            AddNewControlBindingDescriptor(elcDestination, shipmentPropertyDescriptor.Destination.Name);
            AddNewControlBindingDescriptor(elcCarrier, shipmentPropertyDescriptor.AirCarrier.Name);
        }

        private void AddNewControlBindingDescriptor(Control control, string propertyPath)
        {
            // No converter is passed, unlike the designer's read-only descriptors.
            cbmShipment.Descriptors.Add(new ControlBindingDescriptor(control, typeof(Shipment), propertyPath));
        }

        public void SetBindingSource(BindingSource mainBindingSource, IPersistenceController persistenceController)
        {
            cbmShipment.BindingSource = mainBindingSource;
            m_PersistenceController = persistenceController;
            // Current is cast to ShipmentDataRow, so the binding source must already be positioned
            // on a shipment row when this is called.
            aceConsignor.Presenter.SetAccount(((ShipmentDataRow)cbmShipment.BindingSource.Current).Consignor, m_PersistenceController);
            aceConsignee.Presenter.SetAccount(((ShipmentDataRow)cbmShipment.BindingSource.Current).Consignee, m_PersistenceController);
        }

        public void ConfigureUserControls(IUnityContainer unityContainer, IPersistenceController persistenceController)
        {
            aceConsignor.Presenter.Configure(unityContainer, persistenceController);
            aceConsignee.Presenter.Configure(unityContainer, persistenceController);

            // Unhooked in HostClosed; each handler writes into the binding source's current row.
            aceConsignor.Presenter.AccountChanged += ConsignorChanged;
            aceConsignee.Presenter.AccountChanged += ConsigneeChanged;
        }

        private void ConsignorChanged(object sender, EventArgs<Account> e)
        {
            // A null account is ignored, so clearing the account control leaves the row's existing
            // consignor unchanged.
            if (e.Data == null)
            {
                return;
            }
            ((ShipmentDataRow)cbmShipment.BindingSource.Current).Consignor = e.Data;
        }

        private void ConsigneeChanged(object sender, EventArgs<Account> e)
        {
            // Same rule as the consignor: a null account never overwrites the consignee.
            if (e.Data == null)
            {
                return;
            }
            ((ShipmentDataRow)cbmShipment.BindingSource.Current).Consignee = e.Data;
        }

        public void ShowReferenceAsHyperLink(string reference)
        {
            // Swaps the plain reference label for the hyperlink in the same panel. The hyperlink
            // takes the label's tab index, so tab order is unchanged. The label's descriptor is
            // removed so the binding manager no longer binds the hidden label. Get can return
            // null, for example on a second call, hence the check.
            SuspendLayout();
            dblShipmentReference.Visible = false;
            hypShipmentReference.Visible = true;
            hypShipmentReference.Enabled = true;
            hypShipmentReference.BringToFront();
            hypShipmentReference.EditValue = reference;
            hypShipmentReference.TabStop = true;
            hypShipmentReference.TabIndex = dblShipmentReference.TabIndex;
            HyperLinkOpenLinkCommandBinder.Bind(Presenter.OpenShipmentCommand, hypShipmentReference);
            ControlBindingDescriptor descriptor = cbmShipment.Descriptors.Get(dblShipmentReference);
            if (descriptor != null)
            {
                cbmShipment.Descriptors.Remove(descriptor);
            }
            ResumeLayout();
        }

        public void HideShipmentType()
        {
            dblShipmentType.Visible = false;
        }

        public void ShowConsolidationLink(string consolidationReference)
        {
            // With no reference, the label shows the resource text in 8.25pt Tahoma, with a 10,3
            // left/top margin and height 21. With a reference, it shows the reference in 12pt Sans
            // Serif, with a 5,0 margin and height 24. The right and bottom margins are kept in
            // both cases.
            if (string.IsNullOrEmpty(consolidationReference))
            {
                lblConsolidationReference.Text = Properties.Resources.ShipmentDetailAirExportViewAddToConsolidationLabel;
                lblConsolidationReference.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Underline);
                lblConsolidationReference.Margin = new Padding(10, 3, lblConsolidationReference.Margin.Right, lblConsolidationReference.Margin.Bottom);
                lblConsolidationReference.Size = new System.Drawing.Size(lblConsolidationReference.Size.Width, 21);
            }
            else
            {
                lblConsolidationReference.Text = consolidationReference;
                lblConsolidationReference.Font = new System.Drawing.Font("Microsoft Sans Serif", 12, System.Drawing.FontStyle.Underline);
                lblConsolidationReference.Margin = new Padding(5, 0, lblConsolidationReference.Margin.Right, lblConsolidationReference.Margin.Bottom);
                lblConsolidationReference.Size = new System.Drawing.Size(lblConsolidationReference.Size.Width, 24);

            }
        }

        private void OnTxtMasterAwbValidating(object sender, CancelEventArgs e)
        {
            // Only a partial entry is rejected outright: "1234567" (7 digits) cancels without
            // asking the presenter. An empty string or a full 8-digit number (the mask is
            // [0-9]{8}) goes on to the check-digit validation.
            if (!string.IsNullOrEmpty(txtMaster.Text) && txtMaster.Text.Length < 8)
            {
                e.Cancel = true;
                return;
            }
            e.Cancel = !(Presenter.ValidateMasterCheckDigit(txtMaster.Text));

        }

        private void OnPrefixValidating(object sender, CancelEventArgs e)
        {
            // An empty prefix always passes.
            if (string.IsNullOrEmpty(txtPrefix.Text))
            {
                e.Cancel = false;
                return;
            }
            // Only a full 3-character prefix (mask [A-Z0-9]{3}) asks the presenter for the next
            // air waybill number from stock. One or two characters neither cancel nor trigger the
            // fetch.
            if (txtPrefix.Text.Length == 3)
            {
                (Presenter as IShipmentDetailAirExportViewPresenter)?.
                  GetNextAirWaybillNumberFromStock.Execute(txtPrefix.Text);
            }
        }

        public void SetReadOnly()
        {
            // Walks the whole control tree from this control downward.
            SetControlsReadonly(this.Controls);
        }

        private void SetControlsReadonly(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                // The FHL status box is skipped entirely, so neither it nor any children are
                // touched.
                if (control == txtFhlStatusDescription)
                {
                    continue;
                }

                // Containers are recursed into and then still fall through the checks below for
                // the container control itself.
                if (control is ContainerControl)
                {
                    SetControlsReadonly((control as ContainerControl).Controls);
                }
                if (control is TableLayoutPanel)
                {
                    SetControlsReadonly((control as TableLayoutPanel).Controls);
                }
                if (control is Panel)
                {
                    SetControlsReadonly((control as Panel).Controls);
                }
                // HyperLinkEdit is a BaseEdit; skipping it here keeps the shipment reference link
                // clickable and in the tab order.
                if (control is HyperLinkEdit)
                {
                    continue;
                }
                // Lookup and account controls are switched by their own ReadOnly property and skip
                // the BaseEdit handling below.
                if (control is EntityLookupControl)
                {
                    (control as EntityLookupControl).ReadOnly = true;
                    continue;
                }
                if (control is AccountEditView)
                {
                    (control as AccountEditView).ReadOnly = true;
                    continue;
                }
                // A LookUpEdit also derives from ButtonEdit and BaseEdit, so it falls through to
                // both branches below as well.
                if (control is LookUpEdit)
                {
                    foreach (DevExpress.XtraEditors.Controls.EditorButton button in (control as LookUpEdit).Properties.Buttons)
                    {
                        button.Enabled = false;
                    }
                }

                // Every remaining editor becomes read-only and leaves the tab order.
                if (control is BaseEdit)
                {
                    (control as BaseEdit).Properties.ReadOnly = true;
                    (control as BaseEdit).TabStop = false;
                }
                if (control is ButtonEdit)
                {
                    foreach (DevExpress.XtraEditors.Controls.EditorButton button in (control as ButtonEdit).Properties.Buttons)
                    {
                        button.Enabled = false;
                    }
                }
            }
        }

        public void SetupKeyInformation()
        {
            SuspendLayout();
            tlpControls.SetColumnSpan(pnlShipmentType, 5);
            tlpControls.SetColumnSpan(dblShipmentStatusDate, 5);
            ResumeLayout();
        }

        public void ApplyListBuilder(IListBuilder listBuilder)
        {
            // The category list converter is created with a null ListSource; this call hands the
            // binding manager to the builder.
            listBuilder.BuildList(cbmShipment);
        }

        public void ToggleConsolidationHyperLink(bool show)
        {
            // The caption and the link are shown or hidden together.
            lblConsolidationReference.Visible = show;
            lblConsolRef.Visible = show;
        }

        public void SetHouseEnabled(bool enabled)
        {
            SetDescriptorEditability(txtHouseAwb, enabled);
        }

        public void SetMasterEnabled(bool enabled)
        {
            SetDescriptorEditability(txtPrefix, enabled);
            SetDescriptorEditability(txtMaster, enabled);
        }

        public void SetMucrReadOnly(bool readOnly)
        {
            SetDescriptorEditability(txtMucr, !readOnly);
        }

        private void SetDescriptorEditability(Control controlToSet, bool editable)
        {
            // Editability is changed on the descriptor's converter rather than on the control, so
            // the control passed in must have a descriptor in cbmShipment. TabStop follows
            // editability, so read-only fields are skipped when tabbing.
            cbmShipment.Descriptors.Get(controlToSet).DataConverter.Editability = editable
                                                                                 ? Editability.Editable
                                                                                 : Editability.ReadOnly;
            controlToSet.TabStop = editable;
        }

        public void SetControlsFinalised(bool finalised)
        {
            // Finalising hides the consolidation link and locks the bound fields through their
            // converters. Lookup and account controls are locked through ReadOnly instead.
            // Un-finalising reverses every step.
            ToggleConsolidationHyperLink(!finalised);
            SetDescriptorEditability(lueCategory, !finalised);
            SetDescriptorEditability(txtPrefix, !finalised);
            SetDescriptorEditability(txtMaster, !finalised);
            SetDescriptorEditability(txtHouseAwb, !finalised);
            SetDescriptorEditability(deDate, !finalised);
            SetDescriptorEditability(txtFlight, !finalised);
            SetDescriptorEditability(txtGwt, !finalised);
            SetDescriptorEditability(txtPackages, !finalised);
            SetDescriptorEditability(memGoodsDescription, !finalised);
            SetDescriptorEditability(txtMucr, !finalised);
            elcCarrier.ReadOnly = finalised;
            elcDestination.ReadOnly = finalised;
            elcOrigin.ReadOnly = finalised;
            aceConsignee.ReadOnly = finalised;
            aceConsignor.ReadOnly = finalised;
            // The designer gives the category editor exactly one Combo button, at index 0.
            lueCategory.Properties.Buttons[0].Enabled = !finalised;
        }

        public void EnableContextMenu(bool enable)
        {
            // Passing null removes the popup menu from the control.
            bmrContextMenu.SetPopupContextMenu(this, enable ? mnuTaskContextMenu : null);
        }

        public void EnableSendFhlContextMenu(bool isVisible)
        {
            // Never hides the item rather than disabling it.
            btnSendFhl.Visibility = isVisible ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
        }

        public void ToggleBarcodeOption(bool isVisible)
        {
            btnBarcodeLabel.Visibility = isVisible
                                             ? DevExpress.XtraBars.BarItemVisibility.Always
                                             : DevExpress.XtraBars.BarItemVisibility.Never;
        }

        public void HostClosed()
        {
            // The handlers read cbmShipment.BindingSource.Current, so they are detached before the
            // binding source is cleared.
            aceConsignor.Presenter.AccountChanged -= ConsignorChanged;
            aceConsignee.Presenter.AccountChanged -= ConsigneeChanged;
            cbmShipment.BindingSource = null;
            aceConsignee.Presenter.HostClosed();
            aceConsignor.Presenter.HostClosed();
            m_PersistenceController = null;
        }

        private void OnConsignorLabelClick(object sender, EventArgs e)
        {
            // The label click only forwards to the presenter command, with no parameter.
            Presenter.ViewConsignorCommand.Execute(null);
        }

        private void OnConsigneeLabelClick(object sender, EventArgs e)
        {
            Presenter.ViewConsigneeCommand.Execute(null);
        }

        private void OnConsolRefLabelClick(object sender, EventArgs e)
        {
            // One command covers both cases: looking up a consolidation to add to, or opening the
            // linked one.
            Presenter.LookupOrShowConsolidationCommand.Execute(null);
        }
    }
}
