/*
 * Shows and edits one job header: the binding manager ties the designer's fields, plus currency,
 * origin and destination bound here in code, to the current JobHeader of a BindingSource supplied
 * by the host. Three account controls are filled from that job's customer, consignor and consignee
 * whenever the current item changes, and changes made in them are written straight back to the
 * job. Setting Presenter wires the currency, origin and destination lookups and the party-label
 * clicks to its commands. HostClosed undoes the binding and passes the close on to the account
 * controls.
 */
using System;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.AccountEditControl;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Job.DataConverters;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
using FensaFen.UI;
using FensaFen.UI.WinForms;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Job.JobEditor
{
    public partial class ImportRoadJobDetailView : UserControl, IImportRoadJobDetailView, INotifyWindowClosed
    {
        /// <summary>
        /// Source of the lookup and view commands; assigned through the Presenter property.
        /// </summary>
        private IImportRoadJobDetailPresenter m_Presenter;
        /// <summary>
        /// Kept from SetBindingSource so CurrentItemChanged can refresh the account controls later;
        /// cleared in HostClosed.
        /// </summary>
        private IPersistenceController m_PersistenceController;

        public IImportRoadJobDetailPresenter Presenter
        {
            get
            {
                return m_Presenter;
            }
            set
            {
                m_Presenter = value;
                // Binding happens on every assignment, so the presenter's command properties must
                // be ready before it is assigned, and each assignment calls the binders again.
                OnPresenterSet();
            }
        }

        public ImportRoadJobDetailView()
        {
            InitializeComponent();

            // Overrides the designer's false so a failed account search in any of the three
            // controls shows a popup.
            accountCustomer.ShowPopupAfterAccountSearchedFailure = true;
            accountConsignor.ShowPopupAfterAccountSearchedFailure = true;
            accountConsignee.ShowPopupAfterAccountSearchedFailure = true;
        }

        #region SetBindingSource

        /// <summary>
        /// Passes the binding source to cbmJobDetails
        /// </summary>
        public void SetBindingSource(BindingSource bindingSource, IPersistenceController persistenceController)
        {
            // The binding source is set before the code-defined descriptors are added, and
            // UpdateAccounts then reads Current, so the source must already hold a JobHeader as
            // its current item.
            cbmJobDetails.BindingSource = bindingSource;
            SetCustomBindings(persistenceController);

            m_PersistenceController = persistenceController;
            // Subscribed after the controller is stored because the handler refreshes the accounts
            // with m_PersistenceController.
            cbmJobDetails.BindingSource.CurrentItemChanged += CurrentItemChanged;

            UpdateAccounts(persistenceController);
        }

        private void CurrentItemChanged(object sender, EventArgs e)
        {
            UpdateAccounts(m_PersistenceController);
        }

        private void UpdateAccounts(IPersistenceController persistenceController)
        {
            // Each cast reads Current again; an empty source gives a null Current and the property
            // access throws.
            accountCustomer.Presenter.SetAccount(((JobHeader) cbmJobDetails.BindingSource.Current).Customer, persistenceController);
            accountConsignee.Presenter.SetAccount(((JobHeader) cbmJobDetails.BindingSource.Current).Consignee,
                                                  persistenceController);
            accountConsignor.Presenter.SetAccount(((JobHeader) cbmJobDetails.BindingSource.Current).Consignor,
                                                  persistenceController);
        }

        #endregion SetBindingSource

        #region PresenterSetMethod

        /// <summary>
        /// On presenter set, binds commands to UI
        /// </summary>
        private void OnPresenterSet()
        {
            BindCommandHandlers();
        }

        /// <summary>
        /// Binds commands to relevant buttons, grids etc.
        /// </summary>
        private void BindCommandHandlers()
        {
            // Clicking the button and pressing the lookup key both run the same currency lookup,
            // each passing the text typed so far.
            ButtonEditButtonClickedCommandBinder.Bind(Presenter.LookupCurrencyCommand, beCurrency, b => beCurrency.Text);
            ButtonEditLookupKeyPressCommandBinder.Bind(Presenter.LookupCurrencyCommand, beCurrency, b => beCurrency.Text);

            // Origin and destination each get their own lookup command, though both controls use
            // the same port-code descriptor.
            LookupControlShowLookupCommandBinder.Bind(m_Presenter.LookupOriginCommand, elcOrigin);
            LookupControlShowLookupCommandBinder.Bind(m_Presenter.LookupDestinationCommand, elcDestination);
        }

        private void lblCustomer_Click(object sender, EventArgs e)
        {
            // The underlined party labels act as links; the command is run with no parameter, so
            // the presenter must find the party itself.
            Presenter.ViewCustomerCommand.Execute(null);
        }

        private void lblConsignor_Click(object sender, EventArgs e)
        {
            Presenter.ViewConsignorCommand.Execute(null);
        }

        private void lblConsignee_Click(object sender, EventArgs e)
        {
            Presenter.ViewConsigneeCommand.Execute(null);
        }

        #endregion PresenterSetMethod

        #region Data Binding to Fields

        /// <summary>
        /// Custom binding (FensaFen) for Elc
        /// </summary>
        private void SetCustomBindings(IPersistenceController persistenceController)
        {
            // These three are bound here rather than in the designer because the currency
            // converter needs the persistence controller; property names come from the shared
            // descriptors so they follow the model.
            var propDescriptors = EntityPropertyDescriptors.JobHeader;

            cbmJobDetails.Descriptors.Add(new ControlBindingDescriptor(beCurrency, typeof(JobHeader),
                                                                       propDescriptors.Currency.Name,
                                                                       new CurrencyDataConverter(persistenceController)
                                                                           {Editability = Editability.Optional}));
            cbmJobDetails.Descriptors.Add(new ControlBindingDescriptor(elcOrigin, typeof(JobHeader),
                                                                       propDescriptors.Origin.Name,
                                                                       new DefaultConverter(Editability.Optional)));
            cbmJobDetails.Descriptors.Add(new ControlBindingDescriptor(elcDestination, typeof(JobHeader),
                                                                       propDescriptors.Destination.Name,
                                                                       new DefaultConverter(Editability.Optional)));
        }

        #endregion

        #region AddEditView functions

        public void SetControlReadOnly(string objectNameToSetReadOnlyStatus, bool setReadOnly)
        {
            // Clearing read-only gives Optional, so these fields never become required through
            // this path.
            var editability = setReadOnly ? Editability.ReadOnly : Editability.Optional;

            foreach (ControlBindingDescriptor binding in cbmJobDetails.Descriptors)
            {
                // Only packages, gross weight and goods description change, by setting their
                // converter's editability; other bound fields keep theirs.
                if (binding.Control == txtPackages || binding.Control == txtGrossWeight ||
                    binding.Control == edtGoodsDescription)
                {
                    binding.DataConverter.Editability = editability;
                }
            }
            // Lookup controls are not switched through converters, so their ReadOnly flag is set
            // directly.
            elcOrigin.ReadOnly = setReadOnly;
            elcDestination.ReadOnly = setReadOnly;
        }


        public void ToggleUcn(bool setVisible)
        {
            // Label and box are shown or hidden together so the UCN caption never appears without
            // its field.
            txtUniqueConsignmentNumber.Visible = setVisible;
            lblUniqueConsignmentNumber.Visible = setVisible;
        }

        #endregion AddEditView functions

        #region User Controls

        public void ConfigureUserControls(IUnityContainer unityContainer, IPersistenceController persistenceController)
        {
            // Must run before any account can be edited, since the change handlers are subscribed
            // here and UpdateAccounts uses these presenters.
            accountCustomer.Presenter.Configure(unityContainer, persistenceController);
            accountConsignor.Presenter.Configure(unityContainer, persistenceController);
            accountConsignee.Presenter.Configure(unityContainer, persistenceController);

            accountCustomer.Presenter.AccountChanged += CustomerChanged;
            accountConsignor.Presenter.AccountChanged += ConsignorChanged;
            accountConsignee.Presenter.AccountChanged += ConsigneeChanged;
        }

        private void CustomerChanged(object sender, EventArgs<Account> e)
        {
            // A null account is ignored, so clearing a party in the control leaves the job's
            // previous account in place.
            if (e.Data == null)
            {
                return;
            }

            ((JobHeader) cbmJobDetails.BindingSource.Current).Customer = e.Data;
        }

        private void ConsignorChanged(object sender, EventArgs<Account> e)
        {
            if (e.Data == null)
            {
                return;
            }

            ((JobHeader) cbmJobDetails.BindingSource.Current).Consignor = e.Data;
        }

        private void ConsigneeChanged(object sender, EventArgs<Account> e)
        {
            if (e.Data == null)
            {
                return;
            }

            ((JobHeader) cbmJobDetails.BindingSource.Current).Consignee = e.Data;
        }
        #endregion

        #region Host Events
        /// <summary>
        /// On host closed, unbinds the binding source and then calls the user control 
        /// to do the same
        /// </summary>
        public void HostClosed()
        {
            // Detaching first stops the binding manager from pushing values while the account
            // controls close, and the stored controller is dropped last.
            cbmJobDetails.BindingSource = null;

            accountConsignee.Presenter.HostClosed();
            accountConsignor.Presenter.HostClosed();
            accountCustomer.Presenter.HostClosed();

            m_PersistenceController = null;
        }

        #endregion Host Events

    }
}
