/*
 * Shows and edits one job header. The cbmJobDetails binding manager ties the form's controls to
 * the binding source's current JobHeader, and three account editors (customer, consignor,
 * consignee) are kept in step with that item in both directions. When the host sets Presenter, the
 * view becomes the base host presenter and the origin and destination lookups are wired to
 * presenter commands. After ConfigureUserControls and SetBindingSource, each change of current
 * item loads its accounts into the editors, and each account picked in an editor is written back
 * onto that item. HostClosed detaches the binding source, closes the account presenters and drops
 * the persistence controller.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
using FensaFen.Common.EntityModel;
using FensaFen.UI;
using FensaFen.UI.WinForms;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Export.JobEditor
{
    public partial class ExportOceanJobDetailView : BaseAsynchronousDataView, IExportOceanJobDetailView, CYRETIX.Sequoia.Composite.WinForms.Views.INotifyWindowClosed
    {
        #region Fields

        /// <summary>
        /// Assigned only through Presenter, whose setter also registers it as the base host
        /// presenter and binds the lookup commands.
        /// </summary>
        private IExportOceanJobDetailPresenter m_Presenter;
        /// <summary>
        /// Kept so CurrentItemChanged can reload accounts with the controller given to
        /// SetBindingSource; HostClosed sets it back to null.
        /// </summary>
        private IPersistenceController m_PersistenceController;

        #endregion
        #region Properties

        public IExportOceanJobDetailPresenter Presenter
        {
            get { return m_Presenter; }
            set
            {
                m_Presenter = value;
                OnPresenterSet();
            }
        }

        #endregion
        #region Constructors

        public ExportOceanJobDetailView(IUnityContainer unityContainer)
            : base(unityContainer)
        {
            InitializeComponent();
            // The designer sets these three flags to false, so they must be set after
            // InitializeComponent to take effect.
            accountCustomer.ShowPopupAfterAccountSearchedFailure = true;
            accountConsignor.ShowPopupAfterAccountSearchedFailure = true;
            accountConsignee.ShowPopupAfterAccountSearchedFailure = true;
        }

        #endregion
        #region Public Methods

        /// <summary>
        /// The controller is stored before the handler is attached so CurrentItemChanged never sees
        /// it unset. UpdateAccounts runs once at the end because CurrentItemChanged only fires on
        /// later changes.
        /// </summary>
        public void SetBindingSource(BindingSource bindingSource, IPersistenceController persistenceController)
        {
            cbmJobDetails.BindingSource = bindingSource;
            SetCustomBindings();
            m_PersistenceController = persistenceController;
            cbmJobDetails.BindingSource.CurrentItemChanged += CurrentItemChanged;

            UpdateAccounts(persistenceController);
        }

        private void CurrentItemChanged(object sender, EventArgs e)
        {
            UpdateAccounts(m_PersistenceController);
        }

        /// <summary>
        /// Current must be a non-null JobHeader. A null current item gives a null reference here
        /// when its accounts are read.
        /// </summary>
        private void UpdateAccounts(IPersistenceController persistenceController)
        {
            accountCustomer.Presenter.SetAccount(((JobHeader)cbmJobDetails.BindingSource.Current).Customer, persistenceController);
            accountConsignee.Presenter.SetAccount(((JobHeader)cbmJobDetails.BindingSource.Current).Consignee, persistenceController);
            accountConsignor.Presenter.SetAccount(((JobHeader)cbmJobDetails.BindingSource.Current).Consignor, persistenceController);
        }

        private void OnPresenterSet()
        {
            BaseHostPresenter = m_Presenter;
            BindCommandHandlers();
        }

        /// <summary>
        /// m_Presenter must already be set, since each command is read from it.
        /// </summary>
        private void BindCommandHandlers()
        {
            LookupControlShowLookupCommandBinder.Bind(m_Presenter.LookupOriginCommand, elcOrigin);

            LookupControlShowLookupCommandBinder.Bind(m_Presenter.LookupDestinationCommand, elcDestination);
        }

        #endregion
        #region Event Handlers

        private void lblCustomer_Click(object sender, EventArgs e)
        {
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
        
        private void lblDimensions_Click(object sender, EventArgs e)
        {
            Presenter.EditDimensionsCommand.Execute(null);
        }

        #endregion
        #region Private Methods

        /// <summary>
        /// Origin and destination are bound here rather than in the designer, each with its own
        /// ReadWrite DefaultConverter. SetControlReadOnly later changes these converters'
        /// Editability.
        /// </summary>
        private void SetCustomBindings()
        {
            var jobHeader = EntityPropertyDescriptors.JobHeader;
            cbmJobDetails.Descriptors.Add(new ControlBindingDescriptor(this.elcOrigin, typeof(JobHeader), 
                jobHeader.Origin.Name, new DefaultConverter(Editability.ReadWrite)));
            cbmJobDetails.Descriptors.Add(new ControlBindingDescriptor(this.elcDestination, typeof(JobHeader), 
                jobHeader.Destination.Name, new DefaultConverter(Editability.ReadWrite)));
        }

        /// <summary>
        /// After this, an account chosen in any editor is copied onto the current JobHeader by the
        /// matching handler below.
        /// </summary>
        public void ConfigureUserControls(IUnityContainer unityContainer, IPersistenceController persistenceController)
        {
            accountCustomer.Presenter.Configure(unityContainer, persistenceController);
            accountConsignor.Presenter.Configure(unityContainer, persistenceController);
            accountConsignee.Presenter.Configure(unityContainer, persistenceController);

            accountCustomer.Presenter.AccountChanged += CustomerChanged;
            accountConsignor.Presenter.AccountChanged += ConsignorChanged;
            accountConsignee.Presenter.AccountChanged += ConsigneeChanged;
        }

        private void CustomerChanged(object sender, EventArgs<Account> e)
        {
            // A null account is ignored, so clearing the editor leaves the job's existing customer
            // unchanged.
            if (e.Data == null)
                return;

            ((JobHeader)cbmJobDetails.BindingSource.Current).Customer = e.Data;
        }

        private void ConsignorChanged(object sender, EventArgs<Account> e)
        {
            if (e.Data == null)
                return;

            ((JobHeader)cbmJobDetails.BindingSource.Current).Consignor = e.Data;
        }

        private void ConsigneeChanged(object sender, EventArgs<Account> e)
        {
            if (e.Data == null)
                return;

            ((JobHeader)cbmJobDetails.BindingSource.Current).Consignee = e.Data;
        }

        /// <summary>
        /// Names are matched exactly and case-sensitively; any other name changes nothing. Each
        /// branch sets both the control's read-only flag and its binding converter's Editability.
        /// </summary>
        public void SetControlReadOnly(string objectNameToSetReadOnlyStatus, bool setReadOnly)
        {
            if (objectNameToSetReadOnlyStatus == "Origin")
            {
                elcOrigin.ReadOnly = setReadOnly;
                cbmJobDetails.Descriptors.Get(elcOrigin).DataConverter.Editability = setReadOnly ? Editability.ReadOnly : Editability.ReadWrite;
            }
            if (objectNameToSetReadOnlyStatus == "Destination")
            {
                elcDestination.ReadOnly = setReadOnly;
                cbmJobDetails.Descriptors.Get(elcDestination).DataConverter.Editability = setReadOnly ? Editability.ReadOnly : Editability.ReadWrite;
            }
            if (objectNameToSetReadOnlyStatus == "CtStatus")
            {
                lueCtStatus.Properties.ReadOnly = setReadOnly;
                // The designer adds one Combo button, so index 0 exists; a second button is only
                // disabled if present.
                lueCtStatus.Properties.Buttons[0].Enabled = !setReadOnly;
                if (lueCtStatus.Properties.Buttons.Count > 1)
                    lueCtStatus.Properties.Buttons[1].Enabled = !setReadOnly;
                cbmJobDetails.Descriptors.Get(lueCtStatus).DataConverter.Editability = setReadOnly ? Editability.ReadOnly : Editability.ReadWrite;
            }
        }

        public void ApplyListBuilder(IListBuilder listBuilder)
        {
            listBuilder.BuildList(cbmJobDetails);
        }

        /// <summary>
        /// Makes sure the CT status list holds the given item, matched by Code. For example, with
        /// codes A and B in the list, passing C appends it, while passing B again changes nothing.
        /// The method returns without change on a null or empty-object argument, when the converter
        /// is not a ListConverter, or when its ListSource is not an IList&lt;CommunityTransit&gt;,
        /// which is the case while ListSource is still null as the designer leaves it.
        /// </summary>
        public void AddCommunityTransitCodeIfMissing(CommunityTransit communityTransit)
        {
            if (communityTransit == null || communityTransit.IsBusinessObjectNull())
                return;

            var converter = cbmJobDetails.Descriptors.Get(EntityPropertyDescriptors.JobHeader.CommunityTransitStatus.PropertyPath).DataConverter as ListConverter;
            if (converter == null)
                return;

            var currentStatusList = converter.ListSource as System.Collections.Generic.IList<CommunityTransit>;
            if (currentStatusList == null)
                return;

            if (!currentStatusList.Any(x => x.Code == communityTransit.Code))
                currentStatusList.Add(communityTransit);
        }

        /// <summary>
        /// The binding source is detached before the account presenters close and the controller is
        /// dropped.
        /// </summary>
        public void HostClosed()
        {
            cbmJobDetails.BindingSource = null;

            accountConsignee.Presenter.HostClosed();
            accountConsignor.Presenter.HostClosed();
            accountCustomer.Presenter.HostClosed();

            m_PersistenceController = null;
        }

        /// <summary>
        /// Replaces the designer's default "Add Dimensions" text on the clickable label.
        /// </summary>
        public void SetDimensionsHyperLinkCaption(string caption)
        {
            lblDimensions.Text = caption;
        }

        #endregion
    }
}
