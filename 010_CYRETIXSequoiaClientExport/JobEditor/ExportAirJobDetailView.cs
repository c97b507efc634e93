/*
 * A WinForms user control for editing an air export job header. It binds the designer's controls,
 * plus origin and destination lookups added at run time, through cbmJobDetails to the JobHeader
 * that is current in a BindingSource. It also keeps three account editor controls in step with
 * that record. The customer, consignor and consignee accounts flow two ways: UpdateAccounts pushes
 * them from the record into the editors, and the AccountChanged handlers write the editors'
 * choices back onto BindingSource.Current. That makes the current item the shared state, so
 * SetBindingSource must run before any account change arrives. HostClosed undoes the binding and
 * drops the persistence controller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.AccountEditControl;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Controls.WinForms.CommandBinders;
using FensaFen.Common.EntityModel;
using FensaFen.UI;
using FensaFen.UI.WinForms;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Export.JobEditor
{
	public partial class ExportAirJobDetailView : BaseAsynchronousDataView, IExportAirJobDetailView
	{
	    /// <summary>
	    /// Set through Presenter and also handed to the base class as BaseHostPresenter.
	    /// </summary>
	    private IExportAirJobDetailPresenter m_Presenter;
        /// <summary>
        /// Kept from SetBindingSource so CurrentItemChanged can push accounts again; HostClosed
        /// sets it to null.
        /// </summary>
        private IPersistenceController m_PersistenceController;

        #region Public Interface

        public IExportAirJobDetailPresenter Presenter
        {
            get
            {
                return m_Presenter;
            }
            // Assigning runs OnPresenterSet, which dereferences the presenter at once, so the
            // value must not be null.
            set
            {
                m_Presenter = value;
                OnPresenterSet();
            }
        }
        #endregion

        public ExportAirJobDetailView( IUnityContainer unityContainer )
            : base( unityContainer )
        {                        
            InitializeComponent();

            // Overrides the designer's false, so each account editor shows a popup after a failed
            // account search.
            accountCustomer.ShowPopupAfterAccountSearchedFailure = true;
            accountConsignor.ShowPopupAfterAccountSearchedFailure = true;
            accountConsignee.ShowPopupAfterAccountSearchedFailure = true;
        }

        public void SetBindingSource( BindingSource bindingSource, IPersistenceController persistenceController )
        {
            // The source is assigned before the custom descriptors are added and before the event
            // subscription, so the first UpdateAccounts below reads the record already current.
            cbmJobDetails.BindingSource = bindingSource;
            SetCustomBindings();
            m_PersistenceController = persistenceController;
            cbmJobDetails.BindingSource.CurrentItemChanged += CurrentItemChanged;

            // Pushes the accounts of the initial record. CurrentItemChanged repeats this whenever
            // the current item changes or is edited.
            UpdateAccounts( persistenceController );
        }

        private void CurrentItemChanged( object sender, EventArgs e )
        {
            UpdateAccounts( m_PersistenceController );
        }

        /// <summary>
        /// Current is cast to JobHeader, so the bound list must hold JobHeader items and have a
        /// current item when this runs.
        /// </summary>
        private void UpdateAccounts( IPersistenceController persistenceController )
        {            
            accountCustomer.Presenter.SetAccount( ( (JobHeader) cbmJobDetails.BindingSource.Current ).Customer, persistenceController );
            accountConsignee.Presenter.SetAccount((( JobHeader ) cbmJobDetails.BindingSource.Current).Consignee, persistenceController);
            accountConsignor.Presenter.SetAccount((( JobHeader ) cbmJobDetails.BindingSource.Current).Consignor, persistenceController);
        }

	    private void OnPresenterSet()
	    {
            BaseHostPresenter = m_Presenter;
            BindCommandHandlers();
	    }
        
        private void BindCommandHandlers()
        {
            // Binds each lookup control's show-lookup action to the matching presenter command.
            LookupControlShowLookupCommandBinder.Bind( m_Presenter.LookupOriginCommand, elcOrigin );
            LookupControlShowLookupCommandBinder.Bind( m_Presenter.LookupDestinationCommand, elcDestination );
        }

        private void lblCustomer_Click( object sender, EventArgs e )
        {
            // The underlined, hand-cursor labels act as links. Each click runs its presenter
            // command with a null parameter.
            Presenter.ViewCustomerCommand.Execute( null );
        }

        private void lblConsignor_Click( object sender, EventArgs e )
        {
            Presenter.ViewConsignorCommand.Execute( null );            
        }

        private void lblConsignee_Click( object sender, EventArgs e )
        {
            Presenter.ViewConsigneeCommand.Execute( null );            
        }

        private void lblDimensions_Click( object sender, EventArgs e )
        {
            Presenter.EditDimensionsCommand.Execute( null );
        }

	    /// <summary>
	    /// Origin and destination take their property names from
	    /// EntityPropertyDescriptors.JobHeader. Their converters start editable; SetControlReadOnly
	    /// later finds them with Descriptors.Get.
	    /// </summary>
	    private void SetCustomBindings()
	    {                       
            EntityPropertyDescriptors.JobHeaderPropertyDescriptor propertyDescriptor = EntityPropertyDescriptors.JobHeader;
            cbmJobDetails.Descriptors.Add(new ControlBindingDescriptor(elcOrigin, typeof(JobHeader), propertyDescriptor.Origin.Name, new DefaultConverter(Editability.Edit)));
            cbmJobDetails.Descriptors.Add(new ControlBindingDescriptor(elcDestination, typeof(JobHeader), propertyDescriptor.Destination.Name, new DefaultConverter(Editability.Edit)));            
	    }

        public void ConfigureUserControls( IUnityContainer unityContainer, IPersistenceController persistenceController  )
        {
            // All three account editors share the same container and persistence controller.
            accountCustomer.Presenter.Configure( unityContainer, persistenceController );
            accountConsignor.Presenter.Configure( unityContainer, persistenceController );
            accountConsignee.Presenter.Configure( unityContainer, persistenceController );

            // These handlers write the account picked in an editor back onto the current
            // JobHeader.
            accountCustomer.Presenter.AccountChanged += new EventHandler<EventArgs<Account>>(CustomerChanged);
            accountConsignor.Presenter.AccountChanged += new EventHandler<EventArgs<Account>>(ConsignorChanged);
            accountConsignee.Presenter.AccountChanged += new EventHandler<EventArgs<Account>>(ConsigneeChanged);
        }

        private void CustomerChanged(object sender, EventArgs<Account> e)
        {
            // A null account is ignored, so the job keeps its existing customer instead of being
            // cleared.
            if( e.Data == null )
                return;
            
            ((JobHeader)cbmJobDetails.BindingSource.Current).Customer = e.Data;
        }

        private void ConsignorChanged(object sender, EventArgs<Account> e)
        {
            if( e.Data == null )
                return;

            ((JobHeader)cbmJobDetails.BindingSource.Current).Consignor = e.Data;
        }

        private void ConsigneeChanged(object sender, EventArgs<Account> e)
        {
            if( e.Data == null ) return;
            
            ((JobHeader)cbmJobDetails.BindingSource.Current).Consignee = e.Data;
        }

        /// <summary>
        /// Matches "Origin", "Destination" or "CtStatus" exactly and case-sensitively; any other
        /// name does nothing. Both the control and its binding converter are switched, so the
        /// editor and the binding agree on editability.
        /// </summary>
        public void SetControlReadOnly(string objectNameToSetReadOnlyStatus, bool setReadOnly)
        {
            if (objectNameToSetReadOnlyStatus == "Origin")
            {
                elcOrigin.ReadOnly = setReadOnly;
                cbmJobDetails.Descriptors.Get(elcOrigin).DataConverter.Editability = setReadOnly
                                                                                             ? Editability.ReadOnly
                                                                                             : Editability.Edit;
            }
            if (objectNameToSetReadOnlyStatus == "Destination")
            {
                elcDestination.ReadOnly = setReadOnly;
                cbmJobDetails.Descriptors.Get(elcDestination).DataConverter.Editability = setReadOnly
                                                                                             ? Editability.ReadOnly
                                                                                             : Editability.Edit;
            }
            if (objectNameToSetReadOnlyStatus == "CtStatus")
            {
                lueCtStatus.Properties.ReadOnly = setReadOnly;
                // Button 0 is the designer's combo button. A second button, if present, is toggled
                // too; any further buttons are left as they are.
                lueCtStatus.Properties.Buttons[0].Enabled = !setReadOnly;
                if (lueCtStatus.Properties.Buttons.Count > 1)
                    lueCtStatus.Properties.Buttons[1].Enabled = !setReadOnly;

                cbmJobDetails.Descriptors.Get(lueCtStatus).DataConverter.Editability = setReadOnly
                                                                                               ? Editability.ReadOnly
                                                                                               : Editability.Edit;
            }
        }

        /// <summary>
        /// Lets a caller fill the binding manager's lists, such as the one behind the CT status
        /// lookup.
        /// </summary>
        public void ApplyListBuilder(IListBuilder listBuilder)
        {
            listBuilder.BuildList(cbmJobDetails);
        }

        public void AddCommunityTransitCodeIfMissing(CommunityTransit communityTransit)
        {
            if (communityTransit == null || communityTransit.IsBusinessObjectNull())
                return;

            // This is the CT status descriptor built with listConverter1, whose ListSource starts
            // null. Until a list is supplied, the method returns at the list check below.
            ListConverter listConverter = cbmJobDetails.Descriptors.Get(EntityPropertyDescriptors.JobHeader.CommunityTransitStatus.PropertyPath).DataConverter as ListConverter;
            if (listConverter == null)
                return;

            // Only an IList<CommunityTransit> source is extended; any other kind of source is left
            // unchanged.
            var list = listConverter.ListSource as IList<CommunityTransit>;
            if (list == null)
                return;

            // Entries match by Code. For example, a job whose status code is absent from the list
            // gets that status appended so the lookup can show it, while a code already present is
            // not added again.
            if (!list.Any(x => x.Code == communityTransit.Code))
            {
                list.Add(communityTransit);
            }

        }

        public void HostClosed()
        {
            // Detaches the record from the controls, passes the close on to each account editor,
            // then drops the controller that CurrentItemChanged used.
            cbmJobDetails.BindingSource = null;
            accountConsignee.Presenter.HostClosed();
            accountConsignor.Presenter.HostClosed();
            accountCustomer.Presenter.HostClosed();

            m_PersistenceController = null;  
        }

        public void SetDimensionsHyperLinkCaption(string caption)
        {            
            // Replaces the designer's "Add Dimensions" link text with the caller's caption.
            lblDimensions.Text = caption;
        }
    }
}
