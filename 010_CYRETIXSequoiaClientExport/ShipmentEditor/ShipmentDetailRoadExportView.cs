/*
 * A user control that shows and edits one road export shipment. The designer-built binding manager
 * cbmShipment links most fields to the Shipment at the binding source's current position. The
 * constructor adds the origin and destination bindings. The consignor and consignee account views
 * write the accounts they pick back onto that shipment through their AccountChanged events. The
 * presenter given through the Presenter property supplies the port lookup, hyperlink and
 * label-click commands. Editability is mostly switched on the binding descriptors' converters
 * rather than on the controls. HostClosed reverses the event subscriptions and detaches the
 * binding source.
 */
namespace CYRETIX.Sequoia.Client.Export.ShipmentEditor
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using CYRETIX.Common;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Client.Core.ShipmentEditor;
    using Client.Infrastructure.DevForce.ShipmentEditor;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.AccountEditControl;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
    using CYRETIX.Sequoia.Common.Domain.Validation;
    using CYRETIX.Sequoia.Composite.WinForms.Views;
    using CYRETIX.Sequoia.Controls.WinForms;
    using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
    using CYRETIX.Sequoia.Controls.WinForms.CoreControls;
    using CYRETIX.Sequoia.Controls.WinForms.ExtenderProviders;
    using FensaFen.UI;
    using FensaFen.UI.WinForms;
    using Microsoft.Practices.Unity;

    /// <summary>
    /// Shows the details of a road export shipment.
    /// <para>This control is an implementation of a <see cref="IShipmentDetailView"/></para>
    /// </summary>
    public partial class ShipmentDetaiRoadExportView : UserControl, IShipmentDetailView, INotifyWindowClosed, IDisplayShipmentContainerList
    {
        /// <summary>
        /// The setter keeps the value only if it implements IShipmentDetailRoadExportViewPresenter,
        /// and otherwise stores null. OnPresenterSet then reads the port lookup commands from that
        /// stored presenter.
        /// </summary>
        public IShipmentDetailViewPresenter Presenter
        {
            get { return m_Presenter; }
            set
            {
                m_Presenter = value as IShipmentDetailRoadExportViewPresenter;
                OnPresenterSet();
            }
        }

        public ShipmentDetaiRoadExportView()
        {
            InitializeComponent();
            // This must come after InitializeComponent, because cbmShipment and the lookup
            // controls are created there.
            SetCustomBindings();
        }

        public void OnPresenterSet()
        {
            // Binds each port lookup control to its presenter command. It runs each time a
            // presenter is assigned.
            LookupControlShowLookupCommandBinder.Bind(Presenter.LookupOriginPortCommand, elcOrigin);
            LookupControlShowLookupCommandBinder.Bind(Presenter.LookupDestinationPortCommand, elcDestination);
        }

        private void SetCustomBindings()
        {
            // Origin and destination are bound by the property names taken from the entity
            // descriptors. They get no data converter, unlike several designer bindings.
            EntityPropertyDescriptors.ShipmentPropertyDescriptor descriptor = EntityPropertyDescriptors.Shipment;
            AddNewControlBindingDescriptor(elcOrigin, descriptor.Origin.Name);
            AddNewControlBindingDescriptor(elcDestination, descriptor.Destination.Name);
        }

        private void AddNewControlBindingDescriptor(Control control, string propertyPath)
        {
            cbmShipment.Descriptors.Add(new ControlBindingDescriptor(control, typeof(Shipment), propertyPath));
        }

        public void SetBindingSource(BindingSource mainBindingSource, CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services.IPersistenceController persistenceController)
        {
            cbmShipment.BindingSource = mainBindingSource;
            m_PersistenceController = persistenceController;
            // Requires the binding source's Current to be a Shipment. The two account views start
            // from that shipment's existing consignor and consignee.
            aceConsignor.Presenter.SetAccount(((Shipment)cbmShipment.BindingSource.Current).Consignor, m_PersistenceController);
            aceConsignee.Presenter.SetAccount(((Shipment)cbmShipment.BindingSource.Current).Consignee, m_PersistenceController);
        }

        public void ConfigureUserControls(IUnityContainer unityContainer, IPersistenceController persistenceController)
        {
            aceConsignor.Presenter.Configure(unityContainer, persistenceController);
            aceConsignee.Presenter.Configure(unityContainer, persistenceController);

            // These subscriptions are removed again in HostClosed.
            aceConsignor.Presenter.AccountChanged += ConsignorChanged;
            aceConsignee.Presenter.AccountChanged += ConsigneeChanged;
        }

        private void ConsignorChanged(object sender, EventArgs<Account> e)
        {
            // A null account is ignored, so the shipment keeps its previous consignor rather than
            // being cleared.
            if (e.Data == null)
            {
                return;
            }

            ((Shipment)cbmShipment.BindingSource.Current).Consignor = e.Data;
        }

        private void ConsigneeChanged(object sender, EventArgs<Account> e)
        {
            // As with the consignor, a null account leaves the shipment's consignee unchanged.
            if (e.Data == null)
            {
                return;
            }

            ((Shipment)cbmShipment.BindingSource.Current).Consignee = e.Data;
        }

        #region IShipmentDetailView Members

        /// <summary>
        /// Replaces the plain reference label with a clickable hyperlink in the same spot and tab
        /// position. Its binding descriptor is then dropped, so the binding manager stops feeding
        /// ShipmentReference into the hidden label.
        /// </summary>
        public void ShowReferenceAsHyperLink(string reference)
        {
            SuspendLayout();

            dblShipmentReference.Visible = false;
            hypShipmentReference.Visible = true;
            hypShipmentReference.Enabled = true;
            hypShipmentReference.BringToFront();
            hypShipmentReference.EditValue = reference;
            hypShipmentReference.TabStop = true;
            hypShipmentReference.TabIndex = dblShipmentReference.TabIndex;
            HyperLinkOpenLinkCommandBinder.Bind(Presenter.OpenShipmentCommand, hypShipmentReference);

            // Get yields null once the descriptor has been removed, so a second call skips the
            // removal.
            ControlBindingDescriptor descriptorToRemove = cbmShipment.Descriptors.Get(dblShipmentReference);
            if (descriptorToRemove != null)
            {
                cbmShipment.Descriptors.Remove(descriptorToRemove);
            }

            ResumeLayout();
        }

        public void HideShipmentType()
        {
            dblShipmentType.Visible = false;
        }

        /// <summary>
        /// For a null or empty reference, the label shows the add-to-consolidation prompt in small
        /// 8.25pt type, with a 10px left margin and a height of 21. Otherwise it shows the
        /// reference itself in 12pt type, with a 5px left margin and a height of 24.
        /// </summary>
        public void ShowConsolidationLink(string consolidationReference)
        {
            if (string.IsNullOrEmpty(consolidationReference))
            {
                lblConsolidationReference.Text = Properties.Resources.ShipmentDetailAirExportViewAddToConsolidationLabel;
                lblConsolidationReference.Font = new Font("Tahoma", 8.25f, FontStyle.Underline);
                lblConsolidationReference.Margin = new Padding(10, 3, lblConsolidationReference.Margin.Right, lblConsolidationReference.Margin.Bottom);
                lblConsolidationReference.Size = new Size(lblConsolidationReference.Size.Width, 21);
                return;
            }

            lblConsolidationReference.Text = consolidationReference;
            lblConsolidationReference.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Underline);
            lblConsolidationReference.Margin = new Padding(5, 0, lblConsolidationReference.Margin.Right, lblConsolidationReference.Margin.Bottom);
            lblConsolidationReference.Size = new Size(lblConsolidationReference.Size.Width, 24);
        }

        public void SetReadOnly()
        {
            SetControlsReadonly(Controls);
        }

        /// <summary>
        /// Walks the control tree recursively. A TableLayoutPanel is also a Panel, so its children
        /// are visited twice, and the second pass only repeats the same settings.
        /// </summary>
        private static void SetControlsReadonly(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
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

                // Hyperlinks are left alone, so the shipment reference link still works on a
                // read-only view.
                if (control is DevExpress.XtraEditors.HyperLinkEdit)
                {
                    continue;
                }

                // Lookup controls and account views are locked through their own ReadOnly
                // property, then skipped by the BaseEdit handling below.
                if (control is EntityLookupControl)
                {
                    ((EntityLookupControl)control).ReadOnly = true;
                    continue;
                }

                if (control is AccountEditView)
                {
                    ((AccountEditView)control).ReadOnly = true;
                    continue;
                }

                if (control is DevExpress.XtraEditors.LookUpEdit)
                {
                    foreach (DevExpress.XtraEditors.Controls.EditorButton button in ((DevExpress.XtraEditors.LookUpEdit)control).Properties.Buttons)
                    {
                        button.Enabled = false;
                    }
                }

                // Every DevExpress editor becomes read-only and drops out of the tab order.
                if (control is DevExpress.XtraEditors.BaseEdit)
                {
                    ((DevExpress.XtraEditors.BaseEdit)control).Properties.ReadOnly = true;
                    ((DevExpress.XtraEditors.BaseEdit)control).TabStop = false;
                }

                if (control is DevExpress.XtraEditors.ButtonEdit)
                {
                    // Drop-down and other editor buttons are disabled as well, since setting
                    // ReadOnly alone does not grey them out.
                    foreach (DevExpress.XtraEditors.Controls.EditorButton button in ((DevExpress.XtraEditors.ButtonEdit)control).Properties.Buttons)
                    {
                        button.Enabled = false;
                    }
                }
            }
        }

        public void SetupKeyInformation()
        {
            SuspendLayout();

            // Restores a three-column span for the type panel and the status date label.
            tlpControls.SetColumnSpan(pnlShipmentType, 3);
            tlpControls.SetColumnSpan(dblShipmentStatusDate, 3);

            ResumeLayout();
        }

        public void ApplyListBuilder(IListBuilder listBuilder)
        {
            // Passes the whole binding manager to the builder. The designer leaves the category
            // list converter's ListSource null.
            listBuilder.BuildList(cbmShipment);
        }

        public void ToggleConsolidationHyperLink(bool show)
        {
            // The caption and the link are always shown or hidden together.
            lblConsolidationReference.Visible = show;
            lblConsolRef.Visible = show;
        }

        public void SetHouseEnabled(bool enabled)
        {
            SetDescriptorEditability(txtHouse, enabled);
        }

        public void SetMasterEnabled(bool enabled)
        {
        }

        public void SetMucrReadOnly(bool readOnly)
        {
            SetDescriptorEditability(txtMucr, !readOnly);
        }

        /// <summary>
        /// The control must already have a binding descriptor in cbmShipment, because the result of
        /// Get is used without a check. NotSet falls back to the converter's default editability,
        /// while ReadOnly blocks edits through the binding.
        /// </summary>
        private void SetDescriptorEditability(Control controlToSet, bool editable)
        {
            cbmShipment.Descriptors.Get(controlToSet).DataConverter.Editability = editable ? Editability.NotSet : Editability.ReadOnly;
        }

        /// <summary>
        /// For example, finalised = true makes the nine bound fields read-only and hides the
        /// consolidation link and caption. It also locks both port lookups and both account views,
        /// and disables the category drop-down button. Passing false reverses all of this.
        /// </summary>
        public void SetControlsFinalised(bool finalised)
        {
            ToggleConsolidationHyperLink(!finalised);
            SetDescriptorEditability(lueCategory, !finalised);
            SetDescriptorEditability(txtMaster, !finalised);
            SetDescriptorEditability(txtHouse, !finalised);
            SetDescriptorEditability(deDate, !finalised);
            SetDescriptorEditability(txtTrailerNumber, !finalised);
            SetDescriptorEditability(txtGwt, !finalised);
            SetDescriptorEditability(txtPackages, !finalised);
            SetDescriptorEditability(memGoodsDescription, !finalised);
            SetDescriptorEditability(txtMucr, !finalised);

            elcDestination.ReadOnly = finalised;
            elcOrigin.ReadOnly = finalised;

            aceConsignee.ReadOnly = finalised;
            aceConsignor.ReadOnly = finalised;

            // Index 0 is the Combo button the designer adds to lueCategory.
            lueCategory.Properties.Buttons[0].Enabled = !finalised;
        }

        #endregion

        #region IDisplayShipmentContainerList Members

        public void HostContainers(object containersControl)
        {
            // Anything that is not a Control is ignored, and the panel keeps its current content.
            var controlToBeHosted = containersControl as Control;
            if (controlToBeHosted == null)
            {
                return;
            }

            SuspendLayout();

            // Clearing first means the panel hosts exactly one containers control, filling the
            // whole area.
            pnlContainers.Controls.Clear();
            pnlContainers.Controls.Add(controlToBeHosted);
            controlToBeHosted.Dock = DockStyle.Fill;

            ResumeLayout();
        }

        #endregion

        public void HostClosed()
        {
            aceConsignor.Presenter.AccountChanged -= ConsignorChanged;
            aceConsignee.Presenter.AccountChanged -= ConsigneeChanged;

            // Detaching the binding source stops the binding manager from reading the shipment
            // after the host closes.
            cbmShipment.BindingSource = null;

            aceConsignee.Presenter.HostClosed();
            aceConsignor.Presenter.HostClosed();
            m_PersistenceController = null;
        }

        private void OnConsignorLabelClick(object sender, EventArgs e)
        {
            // The label-click handlers all run their presenter command with a null parameter.
            Presenter.ViewConsignorCommand.Execute(null);
        }

        private void OnConsigneeLabelClick(object sender, EventArgs e)
        {
            Presenter.ViewConsigneeCommand.Execute(null);
        }

        private void OnConsolidationReferenceLabelClick(object sender, EventArgs e)
        {
            Presenter.LookupOrShowConsolidationCommand.Execute(null);
        }

        #region Fields

        /// <summary>
        /// Typed as the road export presenter, while the Presenter getter exposes it through the
        /// base interface.
        /// </summary>
        private IShipmentDetailRoadExportViewPresenter m_Presenter;
        /// <summary>
        /// Set by SetBindingSource and passed to the account views there. HostClosed sets it back
        /// to null.
        /// </summary>
        private IPersistenceController m_PersistenceController;

        #endregion
    }
}
