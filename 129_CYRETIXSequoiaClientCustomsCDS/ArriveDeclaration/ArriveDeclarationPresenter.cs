/*
 * Shows a modal dialog for arriving a CDS declaration that is not inventory linked. ShowDialog
 * stores a retry action, then starts a background load that fetches goods location qualifiers and
 * types and wraps the declaration in a view object. When the load completes, the lists are copied
 * into that view object and it is bound to the view. Lookup commands write their selections into
 * the same view object. The arrive command sends its goods location and border transport country
 * to the message processing service, publishes an event and runs AcceptCommand.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using CYRETIX.Common;
using System.Linq.Expressions;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Customs.CDS.Events;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Interface;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.MessageProcessingService;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.ServiceContracts;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;

namespace CYRETIX.Sequoia.Client.Customs.CDS.ArriveDeclaration
{
	internal class ArriveDeclarationPresenter : IArriveDeclarationPresenter
	{
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// Set only when a background load completes successfully, so the lookup and arrive
		/// handlers assume loading has finished.
		/// </summary>
		private ArriveNonInventoryLinkedDeclarationViewObject m_ViewObject;
		private readonly ILookupHandler m_LookupHandler;
		private readonly ILookupDialogService m_LookupDialogService;
		private readonly ISequoiaEntityLookupService m_LookupService;
		private readonly IServiceClientFactory m_ServiceClientFactory;
		/// <summary>
		/// Holds the fetch for the declaration last passed to ShowDialog; RetryCommandHandler
		/// replays it.
		/// </summary>
		private Action m_RetryDelegate;
		/// <summary>
		/// Read through the lazily creating CdsDeclarationServiceClient property rather than
		/// directly.
		/// </summary>
		private ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;
		/// <summary>
		/// Written by the background work delegate and read by PopulateViewObjectsDataLists in the
		/// completion delegate.
		/// </summary>
		private IList<ICdsGoodsLocationQualifier> m_Qualifiers;
		private IList<ICdsGoodsLocationType> m_Types;
		private readonly IEventAggregator m_EventAggregator;
		private readonly IMessageBoxService m_MessageBoxService;
		/// <summary>
		/// Read through the lazily creating CdsMessageProcessingServiceClient property rather than
		/// directly.
		/// </summary>
		private ICdsMessageProcessingServiceClient m_CdsMessageProcessingServiceClient;
		private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
		private readonly IModalDialogService m_ModalDialogService;

		public ArriveDeclarationPresenter(IArriveDeclarationView view, IDelegateCommandFactory delegateCommand,
			ILookupHandler lookupHandler, ILookupDialogService lookupDialogService,
			ISequoiaEntityLookupService lookupService, IServiceClientFactory serviceClientFactory,
			IEventAggregator eventAggregator, IMessageBoxService messageBoxService,
			IDomainEntitiesProvider domainEntitiesProvider, IModalDialogService modalDialogService)
		{
			View = view;
			m_LookupHandler = lookupHandler;
			m_LookupDialogService = lookupDialogService;
			m_LookupService = lookupService;
			m_ServiceClientFactory = serviceClientFactory;
			m_EventAggregator = eventAggregator;
			m_MessageBoxService = messageBoxService;
			m_DomainEntitiesProvider = domainEntitiesProvider;
			m_ModalDialogService = modalDialogService;
			View.SetPresenter(this);
			CreateCommands(delegateCommand);
		}

		object IModalDialogPresenter.View
		{
			get { return View; }
		}


		public void ShowDialog(ICdsDeclaration cdsDeclaration)
		{
			// The closure captures this declaration, so Retry reloads the same one.
			m_RetryDelegate = () => FetchDataAsync(cdsDeclaration);

			View.SetCaption(cdsDeclaration.MovementReferenceNumber);
			// The load starts before the dialog opens, so the view is already busy when it
			// appears; the dialog's output is discarded.
			FetchDataAsync(cdsDeclaration);

			object obj;
			m_ModalDialogService.ShowDialog(this, out obj);
		}

		private void FetchDataAsync(ICdsDeclaration declaration)
		{
			// The first delegate makes the service calls and builds the view object as the work. A
			// failure there arrives as e.Error in the second delegate instead of being thrown.
			var backgroundWorker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(delegate(object obj, DoWorkEventArgs e)
			{
				m_Qualifiers = CdsDeclarationServiceClient.GetAvailableGoodsLocationQualifiers();
				m_Types = CdsDeclarationServiceClient.GetAvailableGoodsLocationTypes();
				// The view object is handed to the completion delegate through e.Result rather
				// than through a field.
				e.Result = new ArriveNonInventoryLinkedDeclarationViewObject(declaration);
			},
			delegate(object obj, RunWorkerCompletedEventArgs e)
			{
				try
				{
					// e.Result is read only when there is no error, because BackgroundWorker
					// throws when Result is read after a failed run.
					if (e.Error != null)
					{
						Logger.Error(x => x.Message("An unexpected exception occurred when setting up the Arrive non-inventory linked declaration").Exception(e.Error));
						ShowErrorView();
					}
					else
					{
						m_ViewObject = (ArriveNonInventoryLinkedDeclarationViewObject)e.Result;

						// Lists are filled before binding, so the view sees complete qualifier and
						// type choices.
						PopulateViewObjectsDataLists();

						View.SetBindingSource(m_ViewObject);
						m_ViewObject.IsDirty = true;
						// Busy is cleared only on success; both failure paths show the error view
						// instead.
						View.IsBusy = false;
					}
				}
				catch (Exception ex)
				{
					// Catches failures in populating or binding, which happen outside the worker,
					// and treats them like load errors.
					Logger.Error(x => x.Message("An unexpected exception occurred when setting up the Arrive non-inventory linked declaration").Exception(ex));
					ShowErrorView();
				}
			});

			// The view is marked busy before the worker starts, so it stays busy until the
			// completion delegate runs.
			View.IsBusy = true;
			backgroundWorker.RunWorkerAsync();
		}

		private void PopulateViewObjectsDataLists()
		{
			// Appends to the lists of the view object just built by the worker; each fetch makes a
			// new view object, so retries start from empty lists.
			foreach (var qualifier in m_Qualifiers)
			{
				m_ViewObject.AvailableGoodsLocationQualifiers.Add(new GoodsLocationQualifierViewObject(qualifier));
			}

			foreach (var type in m_Types)
			{
				m_ViewObject.AvailableGoodsLocationTypes.Add(new GoodsLocationTypeViewObject(type));
			}
		}

		public IArriveDeclarationView View { get; private set; }

		public ICommand AcceptCommand { get; set; }

		public IRegionManager RegionManager { get; set; }

		public ICommand CancelCommand { get; set; }

		public ICommand ArriveDeclarationCommand { get; private set; }

		public ICommand LookupGoodsLocationCountry { get; private set; }

		public ICommand LookupGoodsLocationCommand { get; private set; }

		public ICommand RetryCommand { get; private set; }

		private void CreateCommands(IDelegateCommandFactory delegateCommand)
		{
			// Generic arguments match the handler parameters: country lookups receive the typed
			// filter text, the others an unused object.
			LookupGoodsLocationCommand = delegateCommand.CreateDelegateCommand<object>(LookupGoodsLocationCommandHandler);
			LookupGoodsLocationCountry = delegateCommand.CreateDelegateCommand<string>(LookupGoodsLocationCountryHandler);
			BorderTransportCountryLookupCommand = delegateCommand.CreateDelegateCommand<string>(BorderTransportCountryLookupCommandHandler);
			RetryCommand = delegateCommand.CreateDelegateCommand<object>(RetryCommandHandler);

			ArriveDeclarationCommand = delegateCommand.CreateDelegateCommand<object>(ArriveDeclarationCommandHandler);
		}

		private void ArriveDeclarationCommandHandler(object obj)
		{
			try
			{
				// Converts the wrapped entity's Id into the identifier type the service expects.
				var declarationEntityId = m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(m_ViewObject.WrappedEntity.Id);
				// The view object's current goods location and border country values are sent as
				// they are.
				CdsMessageProcessingServiceClient.ArriveNonInventoryLinkedCdsDeclaration(declarationEntityId, m_ViewObject.GoodsLocationCountry,
					m_ViewObject.GoodsLocationType, m_ViewObject.GoodsLocationQualifier, m_ViewObject.GoodsLocationDetail,
					m_ViewObject.TransportCountryAtBorder);

				// Published only after the service call returns without a fault; an identifier is
				// built again from the same Id.
				m_EventAggregator.GetEvent<CdsDeclarationArrivalMessageTransmittedEvent>().Publish(m_DomainEntitiesProvider
					.MakeEntityIdentifier<ICdsDeclaration>(m_ViewObject.WrappedEntity.Id));

				// AcceptCommand is assigned from outside this class, and it runs only after the
				// send and the publish succeed.
				AcceptCommand.Execute(null);
			}
			catch (FaultException<CdsDeclarationStateDoesNotAllowArriveFault> ex)
			{
				// A state fault is logged as a warning and shown to the user; it is not rethrown,
				// so the dialog stays open.
				Logger.Warn(x => x.Message("The CDS declaration matching declaration ID: [{0}] is in an invalid state. {1}",
					m_ViewObject.WrappedEntity.Id, ex.Reason));
				m_MessageBoxService.Alert("Arrival Declaration", "Current status of the declaration prohibits arrival",
					"An arrival request can only be submitted for lodged, non-inventory linked, pre-arrival declarations.");
			}
			catch (Exception ex)
			{
				Logger.Error(x => x.Message(
					"Unexpected error occurred when arriving a non inventory linked declaration.See error logs").Exception(ex));
				// Other exceptions propagate after logging; throw without an operand keeps the
				// original stack trace.
				throw;
			}
		}

		private void RetryCommandHandler(object obj)
		{
			m_RetryDelegate.Invoke();
		}

		private ICdsDeclarationServiceClient CdsDeclarationServiceClient
		{
			// Created from the factory on first use, then reused for the rest of the presenter's
			// life.
			get { return m_CdsDeclarationServiceClient ?? (m_CdsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>()); }
		}

		private ICdsMessageProcessingServiceClient CdsMessageProcessingServiceClient
		{
			get { return m_CdsMessageProcessingServiceClient ?? (m_CdsMessageProcessingServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsMessageProcessingServiceClient>()); }
		}

		public ICommand BorderTransportCountryLookupCommand { get; private set; }

		private void BorderTransportCountryLookupCommandHandler(string filter)
		{
			// The target property and key column are passed by name, so renaming
			// TransportCountryAtBorder on the view object would leave this string stale.
			m_LookupHandler.HandleLookup<ICountryLookup>(filter, m_ViewObject, "TransportCountryAtBorder", "IsoCode");
		}

		private void LookupGoodsLocationCountryHandler(string filter)
		{
			m_LookupHandler.HandleLookup<ICountryLookup>(filter, m_ViewObject, "GoodsLocationCountry", "IsoCode");
		}

		private void LookupGoodsLocationCommandHandler(object obj)
		{
			// The {0} in SequoiaQuery appears twice, so a filter such as "dock" matches either the
			// formatted goods location or the description.
			var paramDictionary = new Dictionary<string, object> {
					{ "AutoFetchRecords", true },
					{ "Title", "Goods Locations" },
					{ "Description", "Search for a Goods Location by description or location" },
					{ "ClientLookupService", m_LookupService },
					{ "SequoiaEntityType", typeof(ICdsGoodsLocationLookup) },
					{ "FilterColumns", new[] { "Description" } },
					{ "SequoiaQuery",
						new SequoiaQuery("([FormattedGoodsLocation] Like '%{0}%' or [Description] Like '%{0}%')") },
					{ "GridBuilderName", "grid://GoodsLocationLookupGridBuilder" },
					{ "Width", 292 },
					{ "Height", 470 }
				};

			// The as cast yields null when the dialog returns nothing or an object of another
			// type.
			var selectedGoodsLocationObj = m_LookupDialogService.Lookup("lookupDialog://sequoiaEntityLookupDefault", paramDictionary) as ICdsGoodsLocationLookup;
			// On null, the four goods location fields keep their previous values.
			if (selectedGoodsLocationObj != null)
			{
				// All four fields come from one selected lookup record, so country, detail,
				// qualifier and type stay consistent.
				m_ViewObject.GoodsLocationCountry = selectedGoodsLocationObj.GoodsLocationCountry;
				m_ViewObject.GoodsLocationDetail = selectedGoodsLocationObj.GoodsLocation;
				m_ViewObject.GoodsLocationQualifier = selectedGoodsLocationObj.GoodsLocationQualifier;
				m_ViewObject.GoodsLocationType = selectedGoodsLocationObj.GoodsLocationType;
			}
		}

		private void ShowErrorView()
		{
			// Passes the error code, caption, message and the text "Retry" to the view.
			View.ShowError("810024",
				"Arrive non-inventory linked declaration",
				"An unexpected error occurred when arriving a non-inventory linked declaration",
				"Retry");
		}

		public object GetDialogOutput()
		{
			// The dialog produces no output; ShowDialog ignores it.
			return null;
		}
	}
}
