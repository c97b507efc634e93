/*
 * Builds the commands that open list views for standing-data entity types, and registers two
 * named, sorted list sources with the list converter service. The constructor stores the
 * container, then creates the commands and registers the converters. Each command is built from a
 * handler and a privilege action key that the privilege provider returns for its entity type.
 * Every handler calls one generic method. That method resolves the list presenter for the entity
 * type from the Unity container, loads its list and adds its view to the child-forms region.
 */
using System.ComponentModel;
using CYRETIX.Sequoia.BusinessObjectModel;
using RdbLibrary = CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Infrastructure;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Interface;
using CYRETIX.Sequoia.Client.Interface.Enums;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Navigation;
using FensaFen.Persistence;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Core
{
	internal class StaticDataModuleController
	{
		public ICommand ShowUnLocationListCommand { get; private set; }
		public ICommand ShowAirCarrierListCommand { get; private set; }
		public ICommand ShowEuCustomsOfficeListCommand { get; private set; }
		public ICommand ShowOceanCarrierListCommand { get; private set; }
		public ICommand ShowCountryListCommand { get; private set; }
		public ICommand ShowWarehousePremisesListCommand { get; private set; }
		public ICommand ShowErtsShedsListCommand { get; private set; }

        public ICommand ShowAgentListCommand { get; private set; }

        public ICommand ShowQuasalixSupervisingOfficeListCommand { get; private set; }

        /// <summary>
        /// Set once in the constructor. CreateCommands and ShowStandingDataDialog both resolve
        /// services through it, so it must be assigned before either runs.
        /// </summary>
        protected IUnityContainer Container
        {
            get;
            private set;
        }

        private readonly IEventPublicationService m_EventPublicationService;

        public StaticDataModuleController(IUnityContainer container, IStaticDataPrivilegeProvider privilegeProvider,
            IListConverterService listConverterService, IEventPublicationService eventPublicationService)
		{
		    m_EventPublicationService = eventPublicationService;
		    // Must come before CreateCommands, which resolves the command factory from the
		    // container.
		    Container = container;

			CreateCommands(privilegeProvider);
            RegisterListConverters(listConverterService);
		}

		/// <summary>
		/// Each command pairs a handler with the key for the ShowList action on one entity type.
		/// For example, the UnLocation command gets
		/// GetPrivilegeActionKey&lt;UnLocation&gt;(ShowList). A new entity list needs a property,
		/// an entry here and a handler.
		/// </summary>
		private void CreateCommands(IStaticDataPrivilegeProvider privilegeProvider)
		{
			// The factory is resolved once and reused for all nine commands.
			IDelegateCommandFactory commandFactory = Container.Resolve<IDelegateCommandFactory>();

			ShowUnLocationListCommand = commandFactory.CreateDelegateCommand<object>(
				ShowUnlocationListCommandHandler, privilegeProvider.GetPrivilegeActionKey<UnLocation>(StaticDataCommandActionNames.ShowList)
			);

			ShowAirCarrierListCommand = commandFactory.CreateDelegateCommand<object>(
				ShowAirCarrierListCommandHandler, privilegeProvider.GetPrivilegeActionKey<AirCarrier>(StaticDataCommandActionNames.ShowList)
			);

			ShowEuCustomsOfficeListCommand = commandFactory.CreateDelegateCommand<object>(
				ShowEuCustomsOfficeListCommandHandler, privilegeProvider.GetPrivilegeActionKey<EuCustomsOffice>(StaticDataCommandActionNames.ShowList)
			);

			ShowOceanCarrierListCommand = commandFactory.CreateDelegateCommand<object>(
				ShowOceanCarrierListCommandHandler, privilegeProvider.GetPrivilegeActionKey<OceanCarrier>(StaticDataCommandActionNames.ShowList)
			);

			ShowCountryListCommand = commandFactory.CreateDelegateCommand<object>(
				ShowCountryListCommandHandler, privilegeProvider.GetPrivilegeActionKey<Country>(StaticDataCommandActionNames.ShowList)
			);

			ShowWarehousePremisesListCommand = commandFactory.CreateDelegateCommand<object>(
				ShowWarehousePremisesListCommandHandler, privilegeProvider.GetPrivilegeActionKey<WarehousePremises>(StaticDataCommandActionNames.ShowList)
			);

			ShowErtsShedsListCommand = commandFactory.CreateDelegateCommand<object>(
				ShowErtsShedsListCommandHandler, privilegeProvider.GetPrivilegeActionKey<Shed>(StaticDataCommandActionNames.ShowList)
			);

            ShowAgentListCommand = commandFactory.CreateDelegateCommand<object>(
                ShowAgentListCommandHandler, privilegeProvider.GetPrivilegeActionKey<Agent>(StaticDataCommandActionNames.ShowList)
            );


            // The handler's name differs from the property's, but it opens the
            // QuasalixSupervisingOffice list.
            ShowQuasalixSupervisingOfficeListCommand = commandFactory.CreateDelegateCommand<object>(
                ShowSpoffListCommandHandler, privilegeProvider.GetPrivilegeActionKey<QuasalixSupervisingOffice>(StaticDataCommandActionNames.ShowList)
            );
		}

        /// <summary>
        /// Like the other handlers, it ignores the command argument and opens a list for a fixed
        /// entity type.
        /// </summary>
        private void ShowSpoffListCommandHandler(object obj)
        {
            ShowStandingDataDialog<QuasalixSupervisingOffice>();
        }

        private void ShowAgentListCommandHandler(object obj)
        {
            ShowStandingDataDialog<Agent>();
        }

	    /// <summary>
	    /// Each registration joins a string key to a query, the property to sort its results by and
	    /// the sort direction. Both lists here sort ascending.
	    /// </summary>
	    private void RegisterListConverters(IListConverterService listConverterService)
		{
            // The warehouse-premises supervising-office key is backed by the query for all
            // Quasalix supervising offices, sorted by Name_.
            listConverterService.Register("listConverterService://warehousePremisesSupervisingOffice", 
                RdbQueryLibrary.GetAllQuasalixSupervisingOffices(),
                EntityPropertyDescriptors.QuasalixSupervisingOffice.Name_,
                ListSortDirection.Ascending);

            // The community service provider key is backed by a query from the RdbLibrary alias,
            // sorted by ProviderName.
            listConverterService.Register("listConverterService://communityServiceProviderList",
                RdbLibrary.CommunityServiceProviderQueries.GetCommunityServiceProviders(),
                EntityPropertyDescriptors.CommunityServiceProvider.ProviderName,
                ListSortDirection.Ascending);
		}

		private void ShowErtsShedsListCommandHandler(object obj)
		{
			ShowStandingDataDialog<Shed>();
		}
    
		private void ShowUnlocationListCommandHandler(object args)
		{
			ShowStandingDataDialog<UnLocation>();
		}

		private void ShowAirCarrierListCommandHandler(object args)
		{
			ShowStandingDataDialog<AirCarrier>();
		}

		private void ShowEuCustomsOfficeListCommandHandler(object args)
		{
			ShowStandingDataDialog<EuCustomsOffice>();
		}

		private void ShowOceanCarrierListCommandHandler(object args)
		{
			ShowStandingDataDialog<OceanCarrier>();
		}

		private void ShowCountryListCommandHandler(object args)
		{
			ShowStandingDataDialog<Country>();
		}

		private void ShowWarehousePremisesListCommandHandler(object args)
		{
			ShowStandingDataDialog<WarehousePremises>();
		}

		/// <summary>
		/// TEntity must derive from Entity, and a presenter for
		/// IStaticDataListPresenter&lt;TEntity&gt; must be resolvable from the container. For
		/// example, ShowStandingDataDialog&lt;Country&gt;() resolves
		/// IStaticDataListPresenter&lt;Country&gt;.
		/// </summary>
		private void ShowStandingDataDialog<TEntity>() where TEntity : Entity
		{
			IStaticDataListPresenter<TEntity> entityListPresenter = Container.Resolve<IStaticDataListPresenter<TEntity>>();

			// The list is loaded before the view is placed in the region.
			entityListPresenter.LoadStaticDataList();
			
            Container.Resolve<IRegionManager>().Regions["region://childForms"].Add(entityListPresenter.View);
		}
	}
}
