/*
 * Binds a job header's air import fields to this control and keeps three account editors in step
 * with the record the binding source currently points at. Assigning the presenter wires the
 * currency, origin and destination lookup commands. SetBindingSource attaches the data, adds the
 * bindings whose converters need the persistence controller, and loads customer, consignor and
 * consignee into the account editors, again on every current-item change. Account editor changes
 * flow back into the current record through ConfigureUserControls' handlers. HostClosed detaches
 * the binding source and passes the close on to the account editor presenters.
 */
using System;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
using CYRETIX.Sequoia.Composite.WinForms.CommandBinders;

namespace CYRETIX.Sequoia.Client.Job.JobEditor
{
    using System.Windows.Forms;

    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.AccountEditControl;
    using CYRETIX.Sequoia.Client.Job.DataConverters;
    using CYRETIX.Sequoia.Controls.WinForms;
    using Microsoft.Practices.Unity;

    public partial class ImportAirJobDetailView : UserControl, IImportAirJobDetailView, INotifyWindowClosed
    {
        /// <summary>
        /// BindCommandHandlers reads the presenter both through this field and through the
        /// Presenter property.
        /// </summary>
        private IImportAirJobDetailPresenter m_Presenter;
        /// <summary>
        /// Kept so CurrentItemChanged can reload the accounts with the controller that
        /// SetBindingSource received; HostClosed clears it.
        /// </summary>
        private IPersistenceController m_PersistenceController;


        public IImportAirJobDetailPresenter Presenter
        {
            get
            {
                return m_Presenter;
            }
            set
            {
                m_Presenter = value;
                // Commands are bound as soon as a presenter is assigned, so its lookup commands
                // must already exist at that moment.
                OnPresenterSet();
            }
        }

        public ImportAirJobDetailView()
        {
            this.InitializeComponent();
            // Set after InitializeComponent because the designer code sets these three flags to
            // false and would overwrite an earlier assignment.
            this.accountCustomer.ShowPopupAfterAccountSearchedFailure = true;
            this.accountConsignor.ShowPopupAfterAccountSearchedFailure = true;
            this.accountConsignee.ShowPopupAfterAccountSearchedFailure = true;
        }

        public void SetBindingSource(BindingSource bindingSource, IPersistenceController persistenceController)
        {
            // The binding source is attached before the custom descriptors are added to the same
            // manager.
            cbmJobDetails.BindingSource = bindingSource;
            this.SetCustomBindings(persistenceController);
            m_PersistenceController = persistenceController;
            // The field is stored before this subscription so the handler never sees a stale
            // controller.
            this.cbmJobDetails.BindingSource.CurrentItemChanged += this.CurrentItemChanged;
            // CurrentItemChanged only covers later moves, so the record that is current now is
            // loaded here once.
            UpdateAccounts(persistenceController);
        }

        private void CurrentItemChanged(object sender, EventArgs e)
        {
            this.UpdateAccounts(m_PersistenceController);
        }

        private void UpdateAccounts(IPersistenceController persistenceController)
        {
            // Needs a current item that casts from JobHeader to JobHeaderDataRow; with no current
            // item the member access on the null result throws.
            this.accountCustomer.Presenter.SetAccount(((JobHeaderDataRow)(JobHeader)this.cbmJobDetails.BindingSource.Current).Customer, persistenceController);
            this.accountConsignee.Presenter.SetAccount(((JobHeaderDataRow)(JobHeader)this.cbmJobDetails.BindingSource.Current).Consignee, persistenceController);
            this.accountConsignor.Presenter.SetAccount(((JobHeaderDataRow)(JobHeader)this.cbmJobDetails.BindingSource.Current).Consignor, persistenceController);
        }

        private void OnPresenterSet()
        {
            BindCommandHandlers();
        }

        private void BindCommandHandlers()
        {
            // A button click and a lookup key press both run the same currency command, each
            // passing the editor's current text.
            ButtonEditButtonClickedCommandBinder.Bind(Presenter.LookupCurrencyCommand, beCurrency, b => beCurrency.Text);
            ButtonEditLookupKeyPressCommandBinder.Bind(Presenter.LookupCurrencyCommand, beCurrency, b => beCurrency.Text);

            // Origin and destination lookups each have their own presenter command.
            LookupControlShowLookupCommandBinder.Bind(m_Presenter.LookupOriginCommand, elcOrigin);
            LookupControlShowLookupCommandBinder.Bind(m_Presenter.LookupDestinationCommand, elcDestination);
        }

        private void lblCustomer_Click(object sender, EventArgs e)
        {
            // The labels are drawn as underlined links in the designer; a click runs the matching
            // presenter command with a null parameter.
            this.Presenter.ViewCustomerCommand.Execute(null);
        }

        private void lblConsignor_Click(object sender, EventArgs e)
        {
            this.Presenter.ViewConsignorCommand.Execute(null);
        }

        private void lblConsignee_Click(object sender, EventArgs e)
        {
            this.Presenter.ViewConsigneeCommand.Execute(null);
        }

        private void SetCustomBindings(IPersistenceController persistenceController)
        {
            EntityPropertyDescriptors.JobHeaderPropertyDescriptor jobHeaderProperties = EntityPropertyDescriptors.JobHeader;

            // Built in code rather than in the designer because CurrencyDataConverter needs the
            // persistence controller, which only arrives through SetBindingSource.
            this.cbmJobDetails.Descriptors.Add(
                                               new FensaFen.UI.WinForms.ControlBindingDescriptor(
                                                                                                   this.beCurrency,
                                                                                                   typeof(JobHeader),
                                                                                                   jobHeaderProperties.Currency.Name,
                                                                                                   new CurrencyDataConverter(persistenceController) { Editability = FensaFen.UI.Editability.Inherit }));

            this.cbmJobDetails.Descriptors.Add(
                                               new FensaFen.UI.WinForms.ControlBindingDescriptor(
                                                                                                   elcOrigin,
                                                                                                   typeof(JobHeader),
                                                                                                   jobHeaderProperties.Origin.Name,
                                                                                                   new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Inherit)));

            this.cbmJobDetails.Descriptors.Add(
                                               new FensaFen.UI.WinForms.ControlBindingDescriptor(
                                                                                                   elcDestination,
                                                                                                   typeof(JobHeader),
                                                                                                   jobHeaderProperties.Destination.Name,
                                                                                                   new FensaFen.UI.DefaultConverter(FensaFen.UI.Editability.Inherit)));
        }

        public void SetControlReadOnly(string objectNameToSetReadOnlyStatus, bool setReadOnly)
        {
            // Inherit hands editability back to the binding manager; ReadOnly forces the control
            // to read-only.
            FensaFen.UI.Editability editabilityType = setReadOnly ? FensaFen.UI.Editability.ReadOnly : FensaFen.UI.Editability.Inherit;

            // Only the name "AgentInventory" has an effect; any other name leaves every control
            // unchanged.
            if (objectNameToSetReadOnlyStatus == "AgentInventory")
            {
                foreach (FensaFen.UI.WinForms.ControlBindingDescriptor binding in cbmJobDetails.Descriptors)
                {
                    // Only packages, gross weight and goods description are matched, and each is
                    // switched through its binding's converter.
                    if (binding.Control == txtPackages || binding.Control == txtGrossWeight || binding.Control == edtGoodsDescription)
                    {
                        binding.DataConverter.Editability = editabilityType;
                    }
                }

                // Origin and destination are switched directly on the controls rather than through
                // their converters.
                elcOrigin.ReadOnly = setReadOnly;
                elcDestination.ReadOnly = setReadOnly;
            }
        }

        public void ConfigureUserControls(IUnityContainer unityContainer, IPersistenceController persistenceController)
        {
            this.accountCustomer.Presenter.Configure(unityContainer, persistenceController);
            this.accountConsignor.Presenter.Configure(unityContainer, persistenceController);
            this.accountConsignee.Presenter.Configure(unityContainer, persistenceController);


            // Each handler copies the chosen account into the record the binding source currently
            // points at.
            this.accountCustomer.Presenter.AccountChanged += CustomerChanged;
            this.accountConsignor.Presenter.AccountChanged += ConsignorChanged;
            this.accountConsignee.Presenter.AccountChanged += ConsigneeChanged;
        }

        void CustomerChanged(object sender, CYRETIX.Common.EventArgs<Account> e)
        {
            if (e.Data == null)
            {
                // A null account is ignored, so clearing the editor leaves the record's existing
                // customer as it was.
                return;
            }
            ((JobHeaderDataRow)(JobHeader)this.cbmJobDetails.BindingSource.Current).Customer = e.Data;
        }

        void ConsignorChanged(object sender, CYRETIX.Common.EventArgs<Account> e)
        {
            if (e.Data == null)
            {
                return;
            }
            ((JobHeaderDataRow)(JobHeader)this.cbmJobDetails.BindingSource.Current).Consignor = e.Data;
        }

        void ConsigneeChanged(object sender, CYRETIX.Common.EventArgs<Account> e)
        {
            if (e.Data == null)
            {
                return;
            }
            ((JobHeaderDataRow)(JobHeader)this.cbmJobDetails.BindingSource.Current).Consignee = e.Data;
        }
        public void HostClosed()
        {
            // The binding source is detached first, then each account presenter is told the host
            // closed, and the controller reference is dropped last.
            this.cbmJobDetails.BindingSource = null;
            this.accountConsignee.Presenter.HostClosed();
            this.accountConsignor.Presenter.HostClosed();
            this.accountCustomer.Presenter.HostClosed();
            this.m_PersistenceController = null;
        }
    }
}
