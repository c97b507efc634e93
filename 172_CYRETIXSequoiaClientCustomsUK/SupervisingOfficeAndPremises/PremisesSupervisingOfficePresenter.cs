namespace CYRETIX.Sequoia.Client.Customs.UK.SupervisingOfficeAndPremises
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Linq;
	using System.Linq.Expressions;
	using System.Windows.Forms;
	using BusinessObjectModel;
	using BusinessObjectModel.RdbLibrary;
	using CYRETIX.Common;
	using Common;
	using Infrastructure.DevForce.Services;
	using Interface.Services;
	using FensaFen.Persistence;
	using FensaFen.Persistence.Rdb;
	using Microsoft.Practices.Unity;
	using Composite.WinForms.Events;

	/// <summary>
	/// Presenter for the control that allows selection for the supervising office (and premises) for the distance sales overlay declaration.
	/// </summary>
	public class PremisesSupervisingOfficePresenter : IPremisesSupervisingOfficePresenter
	{
		#region EventHandlers

		/// <summary>
		/// Handles the <see cref="ICommand"/> to clear a PremisesParty entity.
		/// </summary>
		/// <param name="obj">The event argument (expected to be null).</param>
		private void ClearPremisesCommandHandler(object obj)
		{
			var consigneePremises = (PremisesParty)m_PremisesBindingSource.Current;

			consigneePremises.TradersIdentityNumber = string.Empty;
			consigneePremises.Name = string.Empty;
			consigneePremises.Street = string.Empty;
			consigneePremises.City = string.Empty;
			consigneePremises.PostCode = string.Empty;
			consigneePremises.Country = PersistenceController.GetNullEntity<Country>();

			UpdateLookupList(String.Empty);
		}

		/// <summary>
		/// Handles the <see cref="ICommand"/> to clear a SupervisingOfficeParty entity.
		/// </summary>
		/// <param name="obj">The event argument (expected to be null).</param>
		private void ClearSupervisingOfficeCommandHandler(object obj)
		{
			QuasalixSupervisingOfficeParty supervisingOfficeParty = (QuasalixSupervisingOfficeParty)m_SupervisingOfficeBindingSource.Current;
			supervisingOfficeParty.Name = string.Empty;
			supervisingOfficeParty.Street = string.Empty;
			supervisingOfficeParty.City = string.Empty;
			supervisingOfficeParty.PostCode = string.Empty;
			supervisingOfficeParty.Country = PersistenceController.GetNullEntity<Country>();
		}

		/// <summary>
		/// Handles the <see cref="ICommand"/> to retrieve the premises details from the Declarant.
		/// </summary>
		/// <param name="obj">The event argument (expected to be the partial name of the party in a string variable).</param>
		private void LookupPremisesNameAndIdentityHandler(object obj)
		{
			string initialSearchString = obj is string ? obj.ToString() : string.Empty;

			ILookupDialogService lookupDialogService = LookupDialogService;
			WarehousePremises selectedPremises =
				lookupDialogService.Lookup<WarehousePremises>(null,
																							new Dictionary<string, object>
																								{
																									{
																										"Title",
																										Properties.Resources.
																											WarehousePremisesLookupTitle
																										},
																										{
																											"Description",
																											Properties.Resources.
																												WarehousePremisesLookupDescription
																											},
																											{
																												"PersistenceController",
																												PersistenceController
																											},
																											{
																												"RdbQuery",
																												CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary.WarehousePremisesQueries.GetAllWarehousePremises
																													()
																											},
																											{
																												"LookupText",
																												initialSearchString
																											},
																											{
																												"FilterColumns",
																												new[]
																													{
																														EntityPropertyDescriptors
																															.WarehousePremises
																															.Code.Name,
																														EntityPropertyDescriptors
																															.WarehousePremises
																															.Name_.Name
																													}
																												}
																								});

			// Do Nothing if user clicks cancel
			if (selectedPremises.IsBusinessObjectNull())
			{
				return;
			}

			PopulatePremisesParty(selectedPremises);

			SelectAssociatedSupervisingOffice(selectedPremises);
		}

		/// <summary>
		/// Handles the <see cref="ICommand"/> to retrieve the supervising office details from the Declarant.
		/// </summary>
		/// <param name="obj">The event argument (expected to be the partial name of the party in a string variable).</param>
		private void LookupSpoffNameHandler(object obj)
		{
			string initialSearchString = obj is string ? obj.ToString() : string.Empty;

			ILookupDialogService lookupDialogService = LookupDialogService;
			QuasalixSupervisingOffice selectedSpoff =
				lookupDialogService.Lookup<QuasalixSupervisingOffice>(null,
																							new Dictionary<string, object>
																								{
																									{
																										"Title",
																										Properties.Resources.
																											QuasalixSupervisingOfficeLookupTitle
																										},
																										{
																											"Description",
																											Properties.Resources.
																												QuasalixSupervisingOfficeLookupDescription
																											},
																											{
																												"PersistenceController",
																												PersistenceController
																											},
																											{
																												"RdbQuery",
																												new RdbQuery
																													(typeof (
																													QuasalixSupervisingOffice
																													))
																											},
																											{
																												"LookupText",
																												initialSearchString
																											},
																											{
																												"FilterColumns",
																												new[]
																													{
																														((
																														 Expression
																														 <Func<
																														 QuasalixSupervisingOffice
																														 ,
																														 object
																														 >>)
																														 (x => x.Name))
																														.GetMemberName()
																													}
																												}
																								});

			// Do Nothing if user clicks cancel
			if (selectedSpoff.IsBusinessObjectNull())
			{
				return;
			}

			PopulateSpoffParty(selectedSpoff);
		}

		/// <summary>
		/// Handles the <see cref="ICommand"/> to retrieve the premises country details from the lookup service.
		/// </summary>
		/// <param name="obj">The event argument (expected to be the partial name of the Country in a string variable).</param>
		private void LookupPremisesCountryHandler(object obj)
		{
			string initialSearchString = obj is string ? obj.ToString() : string.Empty;

			ILookupDialogService lookupDialogService = LookupDialogService;
			Country chosenCountry =
				lookupDialogService.Lookup<Country>(null,
																							new Dictionary<string, object>
																								{
																									{
																										"Title",
																										Properties.Resources.
																											LookupCountryTitle
																										},
																										{
																											"Description",
																											Properties.Resources.
																												LookupPartyCountryDescription
																											},
																											{
																												"PersistenceController",
																												PersistenceController
																											},
																											{
																												"RdbQuery",
																												CountryQueries
																													.GetAllActiveCountries
																													()
																											},
																											{
																												"LookupText",
																												initialSearchString
																											},
																											{
																												"FilterColumns",
																												new[]
																													{
																														EntityPropertyDescriptors
																															.Country.IsoCode
																															.Name,
																														EntityPropertyDescriptors
																															.Country.
																															CountryName.Name
																													}
																												}
																								});

			// Do Nothing if user clicks cancel
			if (chosenCountry.IsBusinessObjectNull())
			{
				return;
			}

			((PremisesParty) m_PremisesBindingSource.Current).Country = chosenCountry;
		}

		/// <summary>
		/// Handles the <see cref="ICommand"/> to retrieve the supervising office country details from the lookup service.
		/// </summary>
		/// <param name="obj">The event argument (expected to be the partial name of the Country in a string variable).</param>
		private void LookupSpoffCountryHandler(object obj)
		{
			string initialSearchString = obj is string ? obj.ToString() : string.Empty;

			ILookupDialogService lookupDialogService = LookupDialogService;
			Country chosenCountry =
				lookupDialogService.Lookup<Country>(null,
																							new Dictionary<string, object>
																								{
																									{
																										"Title",
																										Properties.Resources.
																											LookupCountryTitle
																										},
																										{
																											"Description",
																											Properties.Resources.
																												LookupPartyCountryDescription
																											},
																											{
																												"PersistenceController",
																												PersistenceController
																											},
																											{
																												"RdbQuery",
																												CountryQueries
																													.GetAllActiveCountries
																													()
																											},
																											{
																												"LookupText",
																												initialSearchString
																											},
																											{
																												"FilterColumns",
																												new[]
																													{
																														EntityPropertyDescriptors
																															.Country.IsoCode
																															.Name,
																														EntityPropertyDescriptors
																															.Country.
																															CountryName.Name
																													}
																												}
																								});

			// Do Nothing if user clicks cancel
			if (chosenCountry.IsBusinessObjectNull())
			{
				return;
			}

			((QuasalixSupervisingOfficeParty) m_SupervisingOfficeBindingSource.Current).Country = chosenCountry;
		}

		/// <summary>
		/// Handles the <see cref="ICommand"/> to add a new quasalix supervising office and use it for the supervising office party.
		/// </summary>
		/// <param name="obj">The event argument.</param>
		private void AddQuasalixSupervisingOfficeCommandHandler(object obj)
		{
			var addSupervisingOfficePresenter = m_UnityContainer.Resolve<IQuasalixSupervisingOfficeEditorPresenter>();
			Guid supervisingOfficeWorkflowInstanceGuid =
				addSupervisingOfficePresenter.AddQuasalixSupervisingOffice((QuasalixSupervisingOfficeParty) m_SupervisingOfficeBindingSource.Current);

			// If task has failed or has not been added then exit without changing the SpOf party 
			if (supervisingOfficeWorkflowInstanceGuid == Guid.Empty)
			{
				return;
			}

			var selectedSpoff =
				PersistenceController.FetchEntities<QuasalixSupervisingOffice>(
					QuasalixSupervisingOfficeQueries.GetSupervisingOfficeById(supervisingOfficeWorkflowInstanceGuid),
					QueryStrategy.DataSourceOnly)[0];

			// checking of Guid not empty should be sufficient. But checking the entity isn't null but acts as a double check.
			if (selectedSpoff.IsBusinessObjectNull())
			{
				return;
			}

			PopulateSpoffParty(selectedSpoff);
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Populates the premises party based on the provided warehouse premises.
		/// </summary>
		/// <param name="warehousePremises">The warehouse premises.</param>
		private void PopulatePremisesParty(WarehousePremises warehousePremises)
		{
			var consigneePremises = (PremisesParty) m_PremisesBindingSource.Current;

			consigneePremises.TradersIdentityNumber = warehousePremises.Code;
			consigneePremises.Name = string.IsNullOrEmpty(warehousePremises.Name)
				? string.Empty
				: warehousePremises.Name.TrimEndStringToLength(35);
			consigneePremises.Street = string.IsNullOrEmpty(warehousePremises.Street1)
				? string.Empty
				: warehousePremises.Street1.TrimEndStringToLength(35);
			consigneePremises.City = string.IsNullOrEmpty(warehousePremises.City)
				? string.Empty
				: warehousePremises.City.TrimEndStringToLength(35);
			consigneePremises.PostCode = string.IsNullOrEmpty(warehousePremises.PostCode)
				? string.Empty
				: warehousePremises.PostCode.TrimEndStringToLength(9);
			consigneePremises.Country = warehousePremises.Country;
		}

		/// <summary>
		/// Populates the supervising office party based on the provided quasalix supervising office.
		/// </summary>
		/// <param name="quasalixSupervisingOffice">The quasalix supervising office.</param>
		private void PopulateSpoffParty(QuasalixSupervisingOffice quasalixSupervisingOffice)
		{
			var supervisingOfficeParty = (QuasalixSupervisingOfficeParty) m_SupervisingOfficeBindingSource.Current;

			supervisingOfficeParty.Name = string.IsNullOrEmpty(quasalixSupervisingOffice.Name)
				? string.Empty
				: quasalixSupervisingOffice.Name.TrimEndStringToLength(35);
			supervisingOfficeParty.Street = string.IsNullOrEmpty(quasalixSupervisingOffice.Street)
				? string.Empty
				: quasalixSupervisingOffice.Street.TrimEndStringToLength(35);
			supervisingOfficeParty.City = string.IsNullOrEmpty(quasalixSupervisingOffice.City)
				? string.Empty
				: quasalixSupervisingOffice.City.TrimEndStringToLength(35);
			supervisingOfficeParty.PostCode = string.IsNullOrEmpty(quasalixSupervisingOffice.PostCode)
				? string.Empty
				: quasalixSupervisingOffice.PostCode.TrimEndStringToLength(9);
			supervisingOfficeParty.Country = quasalixSupervisingOffice.Country;
		}

		/// <summary>
		/// Selects the associated supervising office for the selected premises.
		/// </summary>
		/// <param name="selectedPremises">The selected premises.</param>
		private void SelectAssociatedSupervisingOffice(WarehousePremises selectedPremises)
		{
			if (selectedPremises.QuasalixSupervisingOffice.IsBusinessObjectNull())
			{
				return;
			}

			var supervingingOfficeParty = (QuasalixSupervisingOfficeParty) m_SupervisingOfficeBindingSource.Current;

			if (supervingingOfficeParty.IsBusinessObjectNull())
			{
				supervingingOfficeParty = QuasalixSupervisingOfficeParty.CreateSupervisingOffice(((Declaration) m_DeclarationBindingSource.Current).SadHeader);
			}

			supervingingOfficeParty.Name = selectedPremises.QuasalixSupervisingOffice.Name;
			supervingingOfficeParty.Street = selectedPremises.QuasalixSupervisingOffice.Street;
			supervingingOfficeParty.City = selectedPremises.QuasalixSupervisingOffice.City;
			supervingingOfficeParty.Country = selectedPremises.QuasalixSupervisingOffice.Country;
			supervingingOfficeParty.PostCode = selectedPremises.QuasalixSupervisingOffice.PostCode;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Allows the view to set the Premises binding source, and for the Presenter to store this reference in case
		/// there is no access to the Declaration data.
		/// </summary>
		private BindingSource m_PremisesBindingSource;

		/// <summary>
		/// Allows the view to set the SpOf party binding source, and for the Presenter to store this reference in case
		/// there is no access to the Declaration data.
		/// </summary>
		private BindingSource m_SupervisingOfficeBindingSource;

		/// <summary>
		/// Provides access to the Declaration data.
		/// </summary>
		private BindingSource m_DeclarationBindingSource;

		/// <summary>
		/// Stores the reference to the Unity Container. Used to resolve the Add Quasalix Spoff Party dialog.
		/// </summary>
		private readonly IUnityContainer m_UnityContainer;

		/// <summary>
		/// Gets the view.
		/// </summary>
		/// <value>The view.</value>
		public IPremisesSupervisingOfficeControl View { get; private set; }

		/// <summary>
		/// Gets the clear premises command.
		/// </summary>
		/// <value>The clear premises command.</value>
		public ICommand ClearPremisesCommand { get; private set; }

		/// <summary>
		/// Gets the lookup premises country command.
		/// </summary>
		/// <value>The premises country lookup command.</value>
		public ICommand LookupPremisesCountry { get; private set; }

		/// <summary>
		/// Gets the lookup premises name command.
		/// </summary>
		/// <value>The premises name lookup command.</value>
		public ICommand LookupPremisesName { get; private set; }

		/// <summary>
		/// Gets the lookup premises identity command.
		/// </summary>
		/// <value>The premises identity lookup command.</value>
		public ICommand LookupPremisesIdentity { get; private set; }

		/// <summary>
		/// Gets the lookup spoff name command.
		/// </summary>
		/// <value>The spoff name lookup command.</value>
		public ICommand LookupSpoffName { get; private set; }

		/// <summary>
		/// Gets the add quasalix supervising office command.
		/// </summary>
		/// <value>The add quasalix supervising office command.</value>
		public ICommand AddQuasalixSupervisingOfficeCommand { get; set; }

		/// <summary>
		/// Gets the lookup spoff country command.
		/// </summary>
		/// <value>The spoff country lookup command.</value>
		public ICommand LookupSpoffCountry { get; set; }

		/// <summary>
		/// Gets the clear supervising office command.
		/// </summary>
		/// <value>The clear supervising office command.</value>
		public ICommand ClearSupervisingOfficeCommand { get; private set; }

		/// <summary>
		/// Gets or sets the persistence controller service.
		/// </summary>
		/// <value>The persistence controller service.</value>
		protected IPersistenceController PersistenceController { get; set; }

		/// <summary>
		/// Gets or sets the lookup dialog service.
		/// </summary>
		/// <value>The lookup dialog service.</value>
		protected ILookupDialogService LookupDialogService { get; set; }

		/// <summary>
		/// Gets or sets the list converter service.
		/// </summary>
		/// <value>The list converter service.</value>
		protected IListConverterService ListConverterService { get; set; }

		#endregion

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="PremisesSupervisingOfficePresenter"/> class.
		/// </summary>
		/// <param name="premisesSupervisingOfficeControl">The premises supervising office control.</param>
		/// <param name="unityContainer">The unity container.</param>
		public PremisesSupervisingOfficePresenter(IPremisesSupervisingOfficeControl premisesSupervisingOfficeControl,
																							IUnityContainer unityContainer)
		{
			m_UnityContainer = unityContainer;

			View = premisesSupervisingOfficeControl;

			CreateCommands();

			View.Presenter = this;
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Sets up the presenter.
		/// </summary>
		/// <param name="persistenceController">The persistence controller.</param>
		/// <param name="lookupDialogService">The lookup dialog service.</param>
		/// <param name="listConverterService">The list converter service.</param>
		public void SetupPresenter(IPersistenceController persistenceController, ILookupDialogService lookupDialogService, IListConverterService listConverterService)
		{
			PersistenceController = persistenceController;
			LookupDialogService = lookupDialogService;
			ListConverterService = listConverterService;
			View.SetCustomBindings(PersistenceController);
		}

		/// <summary>
		/// Sets the premises binding source.
		/// </summary>
		/// <param name="bindingSource">The binding source.</param>
		public void SetPremisesBindingSource(BindingSource bindingSource)
		{
			m_PremisesBindingSource = bindingSource;
			View.SetPremisesBindingSource(m_PremisesBindingSource);
		}

		/// <summary>
		/// Sets the supervising office binding source.
		/// </summary>
		/// <param name="bindingSource">The binding source.</param>
		public void SetSupervisingOfficeBindingSource(BindingSource bindingSource)
		{
			m_SupervisingOfficeBindingSource = bindingSource;
			View.SetSupervisingOfficeBindingSource(m_SupervisingOfficeBindingSource);
		}

		/// <summary>
		/// Sets the declaration binding source.
		/// </summary>
		/// <param name="bindingSource">The binding source.</param>
		public void SetDeclarationBindingSource(BindingSource bindingSource)
		{
			m_DeclarationBindingSource = bindingSource;
			View.SetWarehouseSiteBindingSource(m_DeclarationBindingSource);

			((Declaration) m_DeclarationBindingSource.Current).SadHeader.PremisesParty.PropertyChanged -=
				OnPremisesPartyChanged;
			((Declaration) m_DeclarationBindingSource.Current).SadHeader.PremisesParty.PropertyChanged +=
				OnPremisesPartyChanged;

		}

		/// <summary>
		/// If premises party is changed, update the lookup lists for custom warehouse site shortcode
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.ComponentModel.PropertyChangedEventArgs"/> instance containing the event data.</param>
		void OnPremisesPartyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == ((Expression<Func<PremisesParty, object>>) (x => x.TradersIdentityNumber)).GetMemberName())
			{
				var premisesParty = (PremisesParty) sender;

				string warehouseId = premisesParty.TradersIdentityNumber;

				if (!string.IsNullOrEmpty(warehouseId))
				{
					UpdateLookupList(warehouseId);
				}
			}
		}

		/// <summary>
		/// Scrolls the lookup list to the row with short code attached.
		/// </summary>
		/// <param name="customsWarehouseSiteShortCode">The short code of the item in the lookup list that is desired.</param>
		public void SetLookupListPosition(string customsWarehouseSiteShortCode)
		{
			View.SetLookupListPosition(customsWarehouseSiteShortCode);
		}

		/// <summary>
		/// Hosts the closed.
		/// </summary>
		public void HostClosed()
		{
			View.Unbind();
			PersistenceController = null;
		}

		/// <summary>
		/// When readOnly is true, the control should be read only.
		/// When readOnly is false, this state is determined by what is shown.
		/// </summary>
		/// <param name="readOnly">if set to <c>true</c>, read only.</param>
		public void SetReadOnly(bool readOnly)
		{
			View.ReadOnly = readOnly;
		}

		/// <summary>
		/// Determines whether [is premises id country valid] [the specified iso code].
		/// </summary>
		/// <param name="isoCode">The iso code.</param>
		/// <returns><c>true</c> if a country with the iso code exists.</returns>
		public bool IsPremisesIdCountryValid(string isoCode)
		{
			if (PersistenceController == null)
			{
				return false;
			}

			return PersistenceController.FetchEntities<Country>(CountryQueries.GetCountryByIsoCode(isoCode)).Any();
		}

		/// <summary>
		/// Enables or disables the visibility of the warehouse controls.
		/// </summary>
		/// <param name="show">Enables or disables the visibility of the warehouse controls.</param>
		public void ShowWarehouseControls(bool show)
		{
			View.ShowWarehouseControls(show);

			var declaration = m_DeclarationBindingSource.Current as Declaration;

			if (declaration.IsBusinessObjectNull() || declaration.SadHeader.CustomsWarehouseSite.IsBusinessObjectNull())
			{
				View.SetWarehouseControlsEditability(false);
				return;
			}

			//If adding and editing an already populated warehouse site declaration, ensure the list editability is match what was setup in the loaded declaration
			View.SetWarehouseControlsEditability(true);
		}

		/// <summary>
		/// Updates the lookup list.
		/// </summary>
		/// <param name="warehouseId">Gets all active customs warehouse sites for the given warehouse id.
		/// This clears all site data and resets it to just active customs warehouse sites.</param>
		public void UpdateLookupList(string warehouseId)
		{
			IList<CustomsWarehouseSite> warehouseSites =
				PersistenceController.FetchEntities<CustomsWarehouseSite>(
					CustomsWarehouseSiteQueries.GetAllCustomsWarehouseSitesQuery(warehouseId));

			var declaration = (Declaration) m_DeclarationBindingSource.Current;

			if (warehouseSites.Any() == false)
			{
				View.SetWarehouseControlsEditability(false);
				declaration.SadHeader.CustomsWarehouseSite = null;
				return;
			}

			//Ensure that editing declaration is enabled
			View.SetWarehouseControlsEditability(true);

			View.SetWarehouseSiteDataSource(warehouseSites as EntityList<CustomsWarehouseSite>);

			//if the declaration's currently selected site of the list has been edited on the server 
			//AND it is no longer in the list then reset the selected item
			if (warehouseSites.All(x => x != declaration.SadHeader.CustomsWarehouseSite))
			{
				declaration.SadHeader.CustomsWarehouseSite = PersistenceController.GetNullEntity<CustomsWarehouseSite>();
			}

			UpdateWarehouseSite(warehouseId);

			//If user has just pulled in a customs site declaration, set the custom warehouse site
			//Otherwise, force the user to select a new option if there are multiple or not null
			if (declaration.SadHeader.CustomsWarehouseSite.IsBusinessObjectNull() && warehouseSites.Count == 1)
			{
				declaration.SadHeader.CustomsWarehouseSite = warehouseSites[0];
			}

			//Ensure that grid and lookup are synchronized (as since Nov-22-2013, the DfDataGridView will automatically set the currency manager to the start of the list
			//which destrous the user's currently set current record. Cannot override the binding source current either. Only solution is to ask the View to update the bindingsource
			//after the grid list is setup
			View.Refresh();
		}

		/// <summary>
		/// Updates the selected customs warehouse site with a new selection.
		/// Updates the warehouse site with the crm data that matches the warehouse site.
		/// </summary>
		/// <param name="warehouseId">The warehouse id.</param>
		private void UpdateWarehouseSite(string warehouseId)
		{
			var declaration = (Declaration) m_DeclarationBindingSource.Current;

			if (declaration.SadHeader.DeclaredWarehouseSite.CustomsWarehouseSite.IsBusinessObjectNull() == false)
			{
				return;
			}

			CrmDeclarationDefault declarationDefaults =
				declaration.SadHeader.ConsigneeParty.Account.DeclarationDefaults;

			//if crm customs warehouse site is null or the warehouse id  doesn't match that equal to the consignee party account
			//then there is no custom warehouse site selection, because customer doesn't have a default selection for this warehouse
			if (declarationDefaults.IsBusinessObjectNull() ||
					!warehouseId.Equals(declarationDefaults.DefaultWarehouseIdentity,
															StringComparison.CurrentCultureIgnoreCase) ||
					string.IsNullOrEmpty(declarationDefaults.DefaultWarehouseSite))
			{
				declaration.SadHeader.CustomsWarehouseSite = PersistenceController.GetNullEntity<CustomsWarehouseSite>();
				return;
			}

			//Otherwise match the crm customs warehouse site reference with the selected site from the list
			IList<CustomsWarehouseSite> warehouseSites =
				PersistenceController.FetchEntities<CustomsWarehouseSite>(
					CustomsWarehouseSiteQueries.GetCustomsWarehouseSiteFromShortCode(
																																		declarationDefaults.DefaultWarehouseIdentity,
																																		declarationDefaults.DefaultWarehouseSite));

			// Don't update the custom warehouse site if the returned site for the defaults doesn't exist or multiple same ones exists
			if (warehouseSites.Count != 1)
			{
				declaration.SadHeader.CustomsWarehouseSite = PersistenceController.GetNullEntity<CustomsWarehouseSite>();
				return;
			}

			//ALSO: if no match, or the active to date is older than current day, don't allow to set it (e.g. this will occur if one of the customs warehouses are out of date)
			CustomsWarehouseSite site = warehouseSites.First();
			DateTime? activeToDate = site.ActiveToDate;
			if (activeToDate != null && activeToDate < DateTime.Now)
			{
				declaration.SadHeader.CustomsWarehouseSite = PersistenceController.GetNullEntity<CustomsWarehouseSite>();
				return;
			}

			//Otherwise set it
			declaration.SadHeader.CustomsWarehouseSite = site;
		}

		#endregion

		#region PrivateMethods

		/// <summary>
		/// Creates the commands.
		/// </summary>
		private void CreateCommands()
		{
			var delegateCommandFactory = m_UnityContainer.Resolve<IDelegateCommandFactory>();

			ClearPremisesCommand = delegateCommandFactory.CreateDelegateCommand<object>(ClearPremisesCommandHandler);
			LookupPremisesIdentity =
				delegateCommandFactory.CreateDelegateCommand<object>(LookupPremisesNameAndIdentityHandler);
			LookupPremisesName =
				delegateCommandFactory.CreateDelegateCommand<object>(LookupPremisesNameAndIdentityHandler);
			LookupPremisesCountry = delegateCommandFactory.CreateDelegateCommand<object>(LookupPremisesCountryHandler);

			LookupSpoffName = delegateCommandFactory.CreateDelegateCommand<object>(LookupSpoffNameHandler);
			LookupSpoffCountry = delegateCommandFactory.CreateDelegateCommand<object>(LookupSpoffCountryHandler);
			AddQuasalixSupervisingOfficeCommand =
				delegateCommandFactory.CreateDelegateCommand<object>(AddQuasalixSupervisingOfficeCommandHandler);
			ClearSupervisingOfficeCommand =
				delegateCommandFactory.CreateDelegateCommand<object>(ClearSupervisingOfficeCommandHandler);
		}

		#endregion
	}
}
