namespace CYRETIX.Sequoia.Client.Ncts.DeclarationEditor
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Windows.Forms;
    using CYRETIX.Common;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Client.Ncts.DeclarationParty;
    using Microsoft.Practices.Composite.Events;
    using Microsoft.Practices.Unity;
    using CYRETIX.Sequoia.Composite.WinForms.Views;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;

    /// <summary>
    /// Concrete Ncts declaration parties manager
    /// </summary>
    public class NctsDeclarationPartiesManager : INctsDeclarationPartiesManager, IDisposable
    {
        protected IUnityContainer Container { get; private set; }

        protected IMessageBoxService MessageBoxService { get; private set; }

        protected ILookupDialogService LookupDialogService { get; private set; }

        protected IEventAggregator EventAggregator { get; private set; }
        
        private bool m_Disposed;

        private INctsEditablePartyPresenter m_HeaderPrincipalPartyPresenter;
        private INctsEditablePartyPresenter m_HeaderConsigneePartyPresenter;
        private INctsEditablePartyPresenter m_HeaderConsignorPartyPresenter;
        private INctsEditablePartyPresenter m_ItemConsigneePartyPresenter;
        private INctsEditablePartyPresenter m_ItemConsignorPartyPresenter;
        private INctsEditablePartyPresenter m_SecurityConsignorPresetner;
        private INctsEditablePartyPresenter m_SecurityConsigneePresetner;
        private INctsEditablePartyPresenter m_SecurityCarrierPresetner;
        private INctsEditablePartyPresenter m_ItemSecurityConsigneePartyPresenter;
        private INctsEditablePartyPresenter m_ItemSecurityConsignorPartyPresenter;

        private BindingSource m_HeaderPrincipalPartyBindingSource;
        private BindingSource m_HeaderConsigneePartyBindingSource;
        private BindingSource m_HeaderConsignorPartyBindingSource;
        private BindingSource m_ItemConsigneePartyBindingSource;
        private BindingSource m_ItemConsignorPartyBindingSource;
        private BindingSource m_ItemSecurityConsigneePartyBindingSource;
        private BindingSource m_ItemSecurityConsignorPartyBindingSource;
        private BindingSource m_SecurityConsignorPartyBindingSource;
        private BindingSource m_SecurityConsigneePartyBindingSource;
        private BindingSource m_SecurityCarrierPartyBindingSource;
        private BindingSource m_ItemsBindingSource;

        /// <summary>
        /// Concrete NctsDeclarationPartiesManager constructor
        /// </summary>
        /// <param name="container">container object for resolving various NctsDeclarationPartiesManager objects</param>
        /// <param name="messageBoxService">service for displaying MessageBox to end user</param>
        /// <param name="lookupDialogService">service for displaying PartyLookupDialog to end user</param>
        /// <param name="eventAggregator">Prism event aggregator to be injected in individual parties to listen to events</param>
        public NctsDeclarationPartiesManager(IUnityContainer container, IMessageBoxService messageBoxService, 
            ILookupDialogService lookupDialogService, IEventAggregator eventAggregator)
        {
            Container = container;
            MessageBoxService = messageBoxService;
            LookupDialogService = lookupDialogService;
            EventAggregator = eventAggregator;
        }

        ~NctsDeclarationPartiesManager()
        {
            Dispose(false);
        }
        
        /// <summary>
        /// Setup this NctsDeclarationPartiesManager.
        /// </summary>
        /// <param name="view">view object to setup this object to</param>
        /// <param name="persistenceController">persistence controller object to use by this party manager</param>
        /// <param name="headerBindingSource">binding source for the declaration header of the edited Ncts declaration</param>
        /// <param name="itemsBindingSource">binding source for the declaration items of the edited Ncts declaration</param>
        public void Setup(INctsDeclarationEditorView view, IPersistenceController persistenceController, BindingSource headerBindingSource, BindingSource itemsBindingSource)
        {
            SetupHeaderConsignorParty(view, persistenceController, headerBindingSource);
            SetupHeaderConsigneeParty(view, persistenceController, headerBindingSource);
            SetupHeaderPrincipalParty(view, persistenceController, headerBindingSource);

            SetupItemConsignorParty(view, persistenceController, itemsBindingSource);
            SetupItemConsigneeParty(view, persistenceController, itemsBindingSource);

            SetupSecurityConsignorParty(view, persistenceController, headerBindingSource);
            SetupSecurityConsigneeParty(view, persistenceController, headerBindingSource);
            SetupSecurityCarrierParty(view, persistenceController, headerBindingSource);

            SetupItemSecurityConsignorParty(view, persistenceController, itemsBindingSource);
            SetupItemSecurityConsigneeParty(view, persistenceController, itemsBindingSource);

            m_ItemsBindingSource = itemsBindingSource;
            //detach eventhandler if exists so that it will not be attached more than once
            m_ItemsBindingSource.CurrentChanged -= OnItemsBindingSourceCurrentChanged;
            m_ItemsBindingSource.CurrentChanged += OnItemsBindingSourceCurrentChanged;

            //initialize the party first
            OnItemsBindingSourceCurrentChanged(null, null);
        }

        private object m_LastSelectedItem;

        /// <summary>
        /// Refresh the declarant party references to the currently selected
        /// declaration item
        /// </summary>
        private void OnItemsBindingSourceCurrentChanged(object sender, EventArgs e)
        {
            if (m_LastSelectedItem == m_ItemsBindingSource.Current)
                return;//no change at all, ignore this event

            m_LastSelectedItem = m_ItemsBindingSource.Current;
            RefreshDeclarantPartyBindingSource();
        }

        #region Party initializer methods

        /// <summary>
        /// Initializes security carrier party
        /// </summary>
        /// <param name="view">ncts declaration editor view object</param>
        /// <param name="persistenceController">PersistenceController object to use by this manager</param>
        /// <param name="headerBindingSource">binding source for the Ncts declaration header of the Ncts declaration being edited</param>
        private void SetupSecurityCarrierParty(INctsDeclarationEditorView view,
            IPersistenceController persistenceController,
            BindingSource headerBindingSource)
        {
            m_SecurityCarrierPresetner = Container.Resolve<INctsEditablePartyPresenter>();
            m_SecurityCarrierPresetner.PersistenceController = persistenceController;
            m_SecurityCarrierPresetner.MessageBoxService = MessageBoxService;
            m_SecurityCarrierPresetner.LookupDialogService = LookupDialogService;
            m_SecurityCarrierPresetner.EventAggregator = EventAggregator;
            m_SecurityCarrierPartyBindingSource = new BindingSource(headerBindingSource,
                Utilities.GetMemberName<NctsDeclarationHeader>(x => x.SecurityCarrierParty));
            m_SecurityCarrierPresetner.SetBindingSource(m_SecurityCarrierPartyBindingSource);
            m_SecurityCarrierPresetner.SetPartyTypeCaption("Sec. Carrier");
            view.HostParty(m_SecurityCarrierPresetner.View as Control, NctsPartyTypeEnum.SecurityCarrier);
        }

        /// <summary>
        /// Initializes Security Consignee party for the declaration header
        /// </summary>
        /// <param name="view">ncts declaration editor view object</param>
        /// <param name="persistenceController">PersistenceController object to use by this manager</param>
        /// <param name="headerBindingSource">binding source for the Ncts declaration header of the Ncts declaration being edited</param>
        private void SetupSecurityConsigneeParty(INctsDeclarationEditorView view,
            IPersistenceController persistenceController,
            BindingSource headerBindingSource)
        {
            m_SecurityConsigneePresetner = Container.Resolve<INctsEditablePartyPresenter>();
            m_SecurityConsigneePresetner.PersistenceController = persistenceController;
            m_SecurityConsigneePresetner.MessageBoxService = MessageBoxService;
            m_SecurityConsigneePresetner.LookupDialogService = LookupDialogService;
            m_SecurityConsigneePresetner.EventAggregator = EventAggregator;
            m_SecurityConsigneePartyBindingSource = new BindingSource(headerBindingSource,
                Utilities.GetMemberName<NctsDeclarationHeader>(x => x.SecurityConsigneeParty));
            m_SecurityConsigneePresetner.SetBindingSource(m_SecurityConsigneePartyBindingSource);
            m_SecurityConsigneePresetner.SetPartyTypeCaption("Sec. Consignee");
            view.HostParty(m_SecurityConsigneePresetner.View as Control, NctsPartyTypeEnum.SecurityConsignee);
        }

        /// <summary>
        /// Initializes Security Consignor party for the declaration header
        /// </summary>
        /// <param name="view">ncts declaration editor view object</param>
        /// <param name="persistenceController">PersistenceController object to use by this manager</param>
        /// <param name="headerBindingSource">binding source for the Ncts declaration header of the Ncts declaration being edited</param>
        private void SetupSecurityConsignorParty(INctsDeclarationEditorView view,
            IPersistenceController persistenceController,
            BindingSource headerBindingSource)
        {
            m_SecurityConsignorPresetner = Container.Resolve<INctsEditablePartyPresenter>();
            m_SecurityConsignorPresetner.PersistenceController = persistenceController;
            m_SecurityConsignorPresetner.MessageBoxService = MessageBoxService;
            m_SecurityConsignorPresetner.LookupDialogService = LookupDialogService;
            m_SecurityConsignorPresetner.EventAggregator = EventAggregator;
            m_SecurityConsignorPartyBindingSource = new BindingSource(headerBindingSource,
                Utilities.GetMemberName<NctsDeclarationHeader>(x => x.SecurityConsignorParty));
            m_SecurityConsignorPresetner.SetBindingSource(m_SecurityConsignorPartyBindingSource);
            m_SecurityConsignorPresetner.SetPartyTypeCaption("Sec. Consignor");
            view.HostParty(m_SecurityConsignorPresetner.View as Control, NctsPartyTypeEnum.SecurityConsignor);
        }

        /// <summary>
        /// Initializes consignor party for the declaration header
        /// </summary>
        /// <param name="view">ncts declaration editor view object</param>
        /// <param name="persistenceController">PersistenceController object to use by this manager</param>
        /// <param name="headerBindingSource">binding source for the Ncts declaration header of the Ncts declaration being edited</param>
        private void SetupHeaderConsignorParty(INctsDeclarationEditorView view,
            IPersistenceController persistenceController,
            BindingSource headerBindingSource)
        {
            m_HeaderConsignorPartyPresenter = Container.Resolve<INctsEditablePartyPresenter>();
            m_HeaderConsignorPartyPresenter.PersistenceController = persistenceController;
            m_HeaderConsignorPartyPresenter.MessageBoxService = MessageBoxService;
            m_HeaderConsignorPartyPresenter.LookupDialogService = LookupDialogService;
            m_HeaderConsignorPartyPresenter.EventAggregator = EventAggregator;
            m_HeaderConsignorPartyBindingSource = new BindingSource(headerBindingSource,
                Utilities.GetMemberName<NctsDeclarationHeader>(x => x.ConsignorParty));
            m_HeaderConsignorPartyPresenter.SetBindingSource(m_HeaderConsignorPartyBindingSource);
            m_HeaderConsignorPartyPresenter.SetPartyTypeCaption("Consignor [02]");
            view.HostParty(m_HeaderConsignorPartyPresenter.View as Control, NctsPartyTypeEnum.HeaderConsignor);
        }

        /// <summary>
        /// Initializes consignee party for the declaration header
        /// </summary>
        /// <param name="view">ncts declaration editor view object</param>
        /// <param name="persistenceController">PersistenceController object to use by this manager</param>
        /// <param name="headerBindingSource">binding source for the Ncts declaration header of the Ncts declaration being edited</param>
        private void SetupHeaderConsigneeParty(INctsDeclarationEditorView view,
            IPersistenceController persistenceController,
            BindingSource headerBindingSource)
        {
            m_HeaderConsigneePartyPresenter = Container.Resolve<INctsEditablePartyPresenter>();
            m_HeaderConsigneePartyPresenter.PersistenceController = persistenceController;
            m_HeaderConsigneePartyPresenter.MessageBoxService = MessageBoxService;
            m_HeaderConsigneePartyPresenter.LookupDialogService = LookupDialogService;
            m_HeaderConsigneePartyPresenter.EventAggregator = EventAggregator;
            m_HeaderConsigneePartyBindingSource = new BindingSource(headerBindingSource,
                Utilities.GetMemberName<NctsDeclarationHeader>(x => x.ConsigneeParty));
            m_HeaderConsigneePartyPresenter.SetBindingSource(m_HeaderConsigneePartyBindingSource);
            m_HeaderConsigneePartyPresenter.SetPartyTypeCaption("Consignee [08]");
            view.HostParty(m_HeaderConsigneePartyPresenter.View as Control, NctsPartyTypeEnum.HeaderConsignee);
        }


        /// <summary>
        /// Initializes principal party for the declaration header
        /// </summary>
        /// <param name="view">ncts declaration editor view object</param>
        /// <param name="persistenceController">PersistenceController object to use by this manager</param>
        /// <param name="headerBindingSource">binding source for the Ncts declaration header of the Ncts declaration being edited</param>
        private void SetupHeaderPrincipalParty(INctsDeclarationEditorView view, 
            IPersistenceController persistenceController, 
            BindingSource headerBindingSource)
        {
            m_HeaderPrincipalPartyPresenter = Container.Resolve<INctsEditablePartyPresenter>();
            m_HeaderPrincipalPartyPresenter.PersistenceController = persistenceController;
            m_HeaderPrincipalPartyPresenter.MessageBoxService = MessageBoxService;
            m_HeaderPrincipalPartyPresenter.LookupDialogService = LookupDialogService;
            m_HeaderPrincipalPartyPresenter.EventAggregator = EventAggregator;
            m_HeaderPrincipalPartyBindingSource = new BindingSource(headerBindingSource,
                Utilities.GetMemberName<NctsDeclarationHeader>(x => x.PrincipalParty));
            m_HeaderPrincipalPartyPresenter.SetBindingSource(m_HeaderPrincipalPartyBindingSource);
            m_HeaderPrincipalPartyPresenter.SetPartyTypeCaption("Principal [50]");
            view.HostParty(m_HeaderPrincipalPartyPresenter.View as Control,NctsPartyTypeEnum.HeaderPrincipal);
        }

        /// <summary>
        /// Initializes consignor party for the declaration item
        /// </summary>
        /// <param name="view">ncts declaration editor view object</param>
        /// <param name="persistenceController">PersistenceController object to use by this manager</param>
        /// <param name="itemBindingSource">binding source for the Ncts declaration items of the Ncts declaration being edited</param>
        private void SetupItemConsignorParty(INctsDeclarationEditorView view,
            IPersistenceController persistenceController,
            BindingSource itemBindingSource)
        {
            m_ItemConsignorPartyPresenter = Container.Resolve<INctsEditablePartyPresenter>();
            m_ItemConsignorPartyPresenter.PersistenceController = persistenceController;
            m_ItemConsignorPartyPresenter.MessageBoxService = MessageBoxService;
            m_ItemConsignorPartyPresenter.LookupDialogService = LookupDialogService;
            m_ItemConsignorPartyPresenter.EventAggregator = EventAggregator;
            m_ItemConsignorPartyPresenter.SetPartyTypeCaption("Consignor [02]");
            view.HostParty(m_ItemConsignorPartyPresenter.View as Control, NctsPartyTypeEnum.ItemConsignor);
        }

        /// <summary>
        /// Initializes consignee party for the declaration item
        /// </summary>
        /// <param name="view">ncts declaration editor view object</param>
        /// <param name="persistenceController">PersistenceController object to use by this manager</param>
        /// <param name="itemBindingSource">binding source for the Ncts declaration items of the Ncts declaration being edited</param>
        private void SetupItemConsigneeParty(INctsDeclarationEditorView view,
            IPersistenceController persistenceController,
            BindingSource itemBindingSource)
        {
            m_ItemConsigneePartyPresenter = Container.Resolve<INctsEditablePartyPresenter>();
            m_ItemConsigneePartyPresenter.PersistenceController = persistenceController;
            m_ItemConsigneePartyPresenter.MessageBoxService = MessageBoxService;
            m_ItemConsigneePartyPresenter.LookupDialogService = LookupDialogService;
            m_ItemConsigneePartyPresenter.EventAggregator = EventAggregator;
            m_ItemConsigneePartyPresenter.SetPartyTypeCaption("Consignee [08]");
            view.HostParty(m_ItemConsigneePartyPresenter.View as Control, NctsPartyTypeEnum.ItemConsignee);
        }

        /// <summary>
        /// Initializes security consignor party for the declaration item
        /// </summary>
        /// <param name="view">ncts declaration editor view object</param>
        /// <param name="persistenceController">PersistenceController object to use by this manager</param>
        /// <param name="itemBindingSource">binding source for the Ncts declaration items of the Ncts declaration being edited</param>
        private void SetupItemSecurityConsignorParty(INctsDeclarationEditorView view,
            IPersistenceController persistenceController,
            BindingSource itemBindingSource)
        {
            m_ItemSecurityConsignorPartyPresenter = Container.Resolve<INctsEditablePartyPresenter>();
            m_ItemSecurityConsignorPartyPresenter.PersistenceController = persistenceController;
            m_ItemSecurityConsignorPartyPresenter.MessageBoxService = MessageBoxService;
            m_ItemSecurityConsignorPartyPresenter.LookupDialogService = LookupDialogService;
            m_ItemSecurityConsignorPartyPresenter.EventAggregator = EventAggregator;
            m_ItemSecurityConsignorPartyPresenter.SetPartyTypeCaption("Sec. Cnsgr");
            view.HostParty(m_ItemSecurityConsignorPartyPresenter.View as Control, NctsPartyTypeEnum.ItemSecurityConsignor);
        }

        /// <summary>
        /// Initializes security consignee party for the declaration item
        /// </summary>
        /// <param name="view">ncts declaration editor view object</param>
        /// <param name="persistenceController">PersistenceController object to use by this manager</param>
        /// <param name="itemBindingSource">binding source for the Ncts declaration items of the Ncts declaration being edited</param>
        private void SetupItemSecurityConsigneeParty(INctsDeclarationEditorView view,
            IPersistenceController persistenceController,
            BindingSource itemBindingSource)
        {
            m_ItemSecurityConsigneePartyPresenter = Container.Resolve<INctsEditablePartyPresenter>();
            m_ItemSecurityConsigneePartyPresenter.PersistenceController = persistenceController;
            m_ItemSecurityConsigneePartyPresenter.MessageBoxService = MessageBoxService;
            m_ItemSecurityConsigneePartyPresenter.LookupDialogService = LookupDialogService;
            m_ItemSecurityConsigneePartyPresenter.EventAggregator = EventAggregator;
            m_ItemSecurityConsigneePartyPresenter.SetPartyTypeCaption("Sec. Cnsee");
            view.HostParty(m_ItemSecurityConsigneePartyPresenter.View as Control, NctsPartyTypeEnum.ItemSecurityConsignee);
        }

        private void RefreshDeclarantPartyBindingSource()
        {
            if (m_ItemsBindingSource != null && m_ItemConsigneePartyPresenter != null
                && m_ItemsBindingSource.Count > 0)
            {
                m_ItemConsigneePartyBindingSource = new BindingSource(m_ItemsBindingSource,
                Utilities.GetMemberName<NctsDeclarationItem>(x => x.ConsigneeParty));
                m_ItemConsigneePartyPresenter.SetBindingSource(m_ItemConsigneePartyBindingSource);
            }

            if (m_ItemsBindingSource != null && m_ItemConsignorPartyPresenter != null
                && m_ItemsBindingSource.Count > 0)
            {
                m_ItemConsignorPartyBindingSource = new BindingSource(m_ItemsBindingSource,
                Utilities.GetMemberName<NctsDeclarationItem>(x => x.ConsignorParty));
                m_ItemConsignorPartyPresenter.SetBindingSource(m_ItemConsignorPartyBindingSource);
            }

            if (m_ItemsBindingSource != null && m_ItemSecurityConsigneePartyPresenter != null
                && m_ItemsBindingSource.Count > 0)
            {
                m_ItemSecurityConsigneePartyBindingSource = new BindingSource(m_ItemsBindingSource,
                Utilities.GetMemberName<NctsDeclarationItem>(x => x.SecurityConsigneeParty));
                m_ItemSecurityConsigneePartyPresenter.SetBindingSource(m_ItemSecurityConsigneePartyBindingSource);
            }

            if (m_ItemsBindingSource != null && m_ItemSecurityConsignorPartyPresenter != null
                && m_ItemsBindingSource.Count > 0)
            {
                m_ItemSecurityConsignorPartyBindingSource = new BindingSource(m_ItemsBindingSource,
                Utilities.GetMemberName<NctsDeclarationItem>(x => x.SecurityConsignorParty));
                m_ItemSecurityConsignorPartyPresenter.SetBindingSource(m_ItemSecurityConsignorPartyBindingSource);
            }
        }

        #endregion

        #region Dispose Methods

        public void HostClosed()
        {
            Dispose();
        }

        /// <summary>
        /// Disposes this NctsDeclarationPartiesManager object
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Tell the GC not to finalize.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposing of this object.
        /// </summary>
        ///<param name="disposing">If true, will dispose managed resources as well.</param>
        protected void Dispose(bool disposing)
        {
            if (!m_Disposed)
            {
                if (disposing)
                {
                    if (m_HeaderPrincipalPartyPresenter != null)
                    {
                        m_HeaderPrincipalPartyPresenter.HostClosed();
                        m_HeaderPrincipalPartyPresenter = null;
                    }

                    if (m_HeaderConsigneePartyPresenter != null)
                    {
                        m_HeaderConsigneePartyPresenter.HostClosed();
                        m_HeaderConsigneePartyPresenter = null;
                    }

                    if (m_HeaderConsignorPartyPresenter != null)
                    {
                        m_HeaderConsignorPartyPresenter.HostClosed();
                        m_HeaderConsignorPartyPresenter = null;
                    }

                    if (m_ItemConsigneePartyPresenter != null)
                    {
                        m_ItemConsigneePartyPresenter.HostClosed();
                        m_ItemConsigneePartyPresenter = null;
                    }

                    if (m_ItemConsignorPartyPresenter != null)
                    {
                        m_ItemConsignorPartyPresenter.HostClosed();
                        m_ItemConsignorPartyPresenter = null;
                    }

                    if (m_ItemSecurityConsigneePartyPresenter != null)
                    {
                        m_ItemSecurityConsigneePartyPresenter.HostClosed();
                        m_ItemSecurityConsigneePartyPresenter = null;
                    }

                    if (m_ItemSecurityConsignorPartyPresenter != null)
                    {
                        m_ItemSecurityConsignorPartyPresenter.HostClosed();
                        m_ItemSecurityConsignorPartyPresenter = null;
                    }

                    if (m_SecurityConsignorPresetner != null)
                    {
                        m_SecurityConsignorPresetner.HostClosed();
                        m_SecurityConsignorPresetner = null;
                    }

                    if (m_SecurityConsigneePresetner != null)
                    {
                        m_SecurityConsigneePresetner.HostClosed();
                        m_SecurityConsigneePresetner = null;
                    }

                    if (m_SecurityCarrierPresetner != null)
                    {
                        m_SecurityCarrierPresetner.HostClosed();
                        m_SecurityCarrierPresetner = null;
                    }

                    if (m_HeaderPrincipalPartyBindingSource != null)
                    {
                        m_HeaderPrincipalPartyBindingSource.Dispose();
                        m_HeaderPrincipalPartyBindingSource = null;
                    }

                    if (m_HeaderConsigneePartyBindingSource != null)
                    {
                        m_HeaderConsigneePartyBindingSource.Dispose();
                        m_HeaderConsigneePartyBindingSource = null;
                    }

                    if (m_HeaderConsignorPartyBindingSource != null)
                    {
                        m_HeaderConsignorPartyBindingSource.Dispose();
                        m_HeaderConsignorPartyBindingSource = null;
                    }

                    if (m_ItemConsigneePartyBindingSource != null)
                    {
                        m_ItemConsigneePartyBindingSource.Dispose();
                        m_ItemConsigneePartyBindingSource = null;
                    }

                    if (m_ItemConsignorPartyBindingSource != null)
                    {
                        m_ItemConsignorPartyBindingSource.Dispose();
                        m_ItemConsignorPartyBindingSource = null;
                    }

                    if (m_SecurityConsignorPartyBindingSource != null)
                    {
                        m_SecurityConsignorPartyBindingSource.Dispose();
                        m_SecurityConsignorPartyBindingSource = null;
                    }

                    if (m_SecurityConsigneePartyBindingSource != null)
                    {
                        m_SecurityConsigneePartyBindingSource.Dispose();
                        m_SecurityConsigneePartyBindingSource = null;
                    }

                    if (m_SecurityCarrierPartyBindingSource != null)
                    {
                        m_SecurityCarrierPartyBindingSource.Dispose();
                        m_SecurityCarrierPartyBindingSource = null;
                    }

                    if (m_ItemSecurityConsigneePartyBindingSource != null)
                    {
                        m_ItemSecurityConsigneePartyBindingSource.Dispose();
                        m_ItemSecurityConsigneePartyBindingSource = null;
                    }

                    if (m_ItemSecurityConsignorPartyBindingSource != null)
                    {
                        m_ItemSecurityConsignorPartyBindingSource.Dispose();
                        m_ItemSecurityConsignorPartyBindingSource = null;
                    }

                    if (m_ItemsBindingSource != null)
                    {
                        //ItemsBindingSource changed event is only atatched when this
                        //party manager is setup
                        m_ItemsBindingSource.CurrentChanged -= OnItemsBindingSourceCurrentChanged;
                        m_ItemsBindingSource = null;
                    }
                }

                //Indicate that the instance has been disposed.
                m_Disposed = true;
            }
        }

        #endregion
    }
}
