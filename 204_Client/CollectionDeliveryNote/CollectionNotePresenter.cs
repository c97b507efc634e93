/*
 * Drives a collection note editing view. It either builds a new note from a parent entity or loads
 * an existing one on a background worker, then wraps the note in a view object that is bound to
 * the view and feeds two country lookup managers. Command handlers fill or clear the collect-from
 * and deliver-to address fields, append formatted dimensions text, and save, print, generate or
 * delete the note. Print, generate and save each call DoSave first and close the view only on
 * success. Most handlers read m_ViewObject, which is set only after a load completes. The
 * CollectionNoteDeletedEvent subscription lives from the constructor until HostClosed or a delete.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Infrastructure;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Infrastructure.Formatters;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityLookup;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Client.Transportation.Properties;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.TransportationService;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto;
using Microsoft.Practices.Composite.Events;

#endregion

namespace CYRETIX.Sequoia.Client.Transportation.CollectionDeliveryNote
{
	public partial class CollectionNotePresenter : ICollectionDeliveryNotePresenter
	{
		/// <summary>
		/// A single logger for the class, named after the declaring type found through reflection.
		/// </summary>
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

		private readonly IDelegateCommandFactory m_CommandFactory;
		private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
		private readonly IUserInfoService m_UserInfoService;
		private readonly IMessageBoxService m_MessageBoxService;
		private readonly ILookupDialogService m_LookupDialogService;
		private readonly IValidationDialogService m_ValidationDialogService;
		private readonly IEventAggregator m_EventAggregator;
		private readonly ITransportationServiceClient m_TransportationServiceClient;

		/// <summary>
		/// The note being edited. It stays null until a background load succeeds, and DoSave
		/// replaces it with the server's result when a new note is first created.
		/// </summary>
		private ICollectionNote m_CollectionNote;

		/// <summary>
		/// Built fresh by SetupPresenter on each successful load, so it is null while the first
		/// load is running or after it fails; HostClosing checks for that.
		/// </summary>
		private CollectionNoteViewObject m_ViewObject;
		/// <summary>
		/// Token for the deleted-event subscription. DeleteCommandHandler swaps it for a new one
		/// when it resubscribes after a failed delete, and HostClosed uses the current value to
		/// unsubscribe.
		/// </summary>
		private SubscriptionToken m_CollectionNoteEventToken;

		/// <summary>
		/// Each address section gets its own lookup manager because SetupPresenter binds each one
		/// to a different set of view object properties.
		/// </summary>
		private ISequoiaEntityCountryLookupManager m_CollectFromCountryLookupManager;
		private ISequoiaEntityCountryLookupManager m_DeliverToCountryLookupManager;
		/// <summary>
		/// True while a delete is in progress or has succeeded, so HostClosing lets the view close
		/// without asking to save a note that is being removed.
		/// </summary>
		private bool m_Deleting;
		/// <summary>
		/// Identifier for the current user's site, built once in the constructor and sent when
		/// fetching the collection note configuration.
		/// </summary>
		private IEntityIdentifier m_SiteIdentifier;
		private IServiceClientFactory m_ServiceClientFactory;
		/// <summary>
		/// Role type worked out from the note's parent when creating or opening. It is passed to
		/// the print and generate service calls.
		/// </summary>
		private string m_RoleType;
		private IDimensionsFormatter m_DimensionsFormatter;

		public ICollectionNoteView View { get; set; }
		/// <summary>
		/// Exposes the same view object that SetupPresenter hands to View.SetBindingSource.
		/// </summary>
		public object DataSource { get; private set; }
		/// <summary>
		/// Replaced on every CreateCollectionNote or OpenCollectionNote call so that Retry repeats
		/// the same load with the same identifier.
		/// </summary>
		public ICommand RetryCommand { get; private set; }
		public ICommand SaveCommand { get; private set; }
		public ICommand Delete { get; private set; }
		public ICommand PrintCommand { get; set; }
		public ICommand GenerateCommand { get; set; }
		public ICommand LookupCollectFromDetailsCommand { get; set; }
		public ICommand LookupDeliverToDetailsCommand { get; set; }
		public ICommand ClearCollectFromDetailsCommand { get; set; }
		public ICommand ClearDeliverToDetailsCommand { get; set; }
		public ICommand LookupCollectFromCountryCommand { get; set; }
		public ICommand LookupDeliverToCountryCommand { get; set; }
		public ICommand AddDimensionsToGoodsDescriptionCommand { get; set; }
		public ICommand AddDimensionsToPackageMarksCommand { get; set; }
		public ICommand AddDimensionsToOtherInfoCommand { get; set; }

		/// <summary>
		/// Stores the services, attaches itself to the view and subscribes to deletions. It then
		/// creates the commands and resolves the site identifier. No note is loaded here; a caller
		/// must follow up with CreateCollectionNote or OpenCollectionNote.
		/// </summary>
		public CollectionNotePresenter(IDelegateCommandFactory commandFactory,
			ICollectionNoteView view,
			IDomainEntitiesProvider domainEntitiesProvider,
			IUserInfoService userInfoService,
			IMessageBoxService messageBoxService,
			ILookupDialogService lookupDialogService,
			IValidationDialogService validationDialogService,
			IEventAggregator eventAggregator,
			ITransportationServiceClient transportationServiceClient,
			IServiceClientFactory serviceClientFactory,
			ISequoiaEntityLookupService sequoiaEntityLookupService,
			IDimensionsFormatter dimensionsFormatter)
		{
			m_CommandFactory = commandFactory;
			m_DomainEntitiesProvider = domainEntitiesProvider;
			m_UserInfoService = userInfoService;
			m_MessageBoxService = messageBoxService;
			m_LookupDialogService = lookupDialogService;
			m_ValidationDialogService = validationDialogService;
			m_EventAggregator = eventAggregator;
			m_ServiceClientFactory = serviceClientFactory;
			m_TransportationServiceClient = transportationServiceClient;
			m_DimensionsFormatter = dimensionsFormatter;

			View = view;
			View.SetPresenter(this);

			// Subscribing here means a note deleted elsewhere closes this view, provided its id
			// matches the one loaded.
			m_CollectionNoteEventToken = m_EventAggregator.GetEvent<CollectionNoteDeletedEvent>().Subscribe(OnCollectionNoteDeletedHandler);

			m_CollectFromCountryLookupManager = new SequoiaEntityCountryLookupManager(m_LookupDialogService, sequoiaEntityLookupService);
			m_DeliverToCountryLookupManager = new SequoiaEntityCountryLookupManager(m_LookupDialogService, sequoiaEntityLookupService);

			CreateCommands();

			m_SiteIdentifier = m_DomainEntitiesProvider.CreateSequoiaEntity<IEntityIdentifier>(userInfoService.SiteId);
		}

		/// <summary>
		/// The null check covers a deleted event that arrives before any load has finished; in that
		/// case nothing is closed.
		/// </summary>
		private void OnCollectionNoteDeletedHandler(IEntityIdentifier entityIdentifier)
		{
			if (m_CollectionNote != null && m_CollectionNote.Id == entityIdentifier.Id)
			{
				m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
			}
		}

		/// <summary>
		/// Starts the background build and then resolves the role type from the parent
		/// synchronously, on the calling thread, while the worker runs.
		/// </summary>
		public void CreateCollectionNote(IEntityIdentifier parentIdentifier)
		{
			// The retry command captures parentIdentifier, so retrying rebuilds from the same
			// parent.
			RetryCommand = m_CommandFactory.CreateDelegateCommand<object>(o =>
			                                                              {
				                                                              CreateCollectionNoteAsync(parentIdentifier);
			                                                              });

			CreateCollectionNoteAsync(parentIdentifier);

			RoleTypeProvider roleTypeProvider = new RoleTypeProvider(m_DomainEntitiesProvider, m_ServiceClientFactory);
			m_RoleType = roleTypeProvider.GetRoleType(parentIdentifier);
		}

		/// <summary>
		/// Fetches two things in the worker's work delegate: a new note built from the parent, and
		/// the site's collection note configuration. The completion delegate then installs the note
		/// and sets up the view object.
		/// </summary>
		private void CreateCollectionNoteAsync(IEntityIdentifier parentIdentifier)
		{
			IBackgroundWorkerProvider backgroundWorkerProvider = new WrappedBackgroundWorkerProvider();

			IBackgroundWorker backgroundWorker = backgroundWorkerProvider.GetBackgroundWorker((o, e) =>
			                                                                                  {
				                                                                                  // Both service calls run in the same work delegate,
				                                                                                  // so if either one throws, e.Error is set and
				                                                                                  // neither result is used.
				                                                                                  e.Result = new CollectionNoteData
					                                                                                             {
						                                                                                             CollectionNote = m_TransportationServiceClient.BuildCollectionNote(parentIdentifier),
						                                                                                             CollectionNoteConfiguration = m_TransportationServiceClient.GetCollectionNoteConfiguration(m_SiteIdentifier),
					                                                                                             };
			                                                                                  },
			                                                                                  (o, e) =>
			                                                                                  {
				                                                                                  // Errors thrown by the work delegate reach the else
				                                                                                  // branch, which only shows the error view. Only
				                                                                                  // exceptions raised while installing the result are
				                                                                                  // logged.
				                                                                                  if (e.Error == null)
				                                                                                  {
					                                                                                  try
					                                                                                  {
						                                                                                  CollectionNoteData data = (CollectionNoteData)e.Result;

						                                                                                  m_CollectionNote = data.CollectionNote;
						                                                                                  // The built note is stamped with the user's site and
						                                                                                  // with the parent. The cast to ISequoiaEntity throws
						                                                                                  // if the identifier is not one, and that exception
						                                                                                  // lands in the catch below.
						                                                                                  m_CollectionNote.SiteId = m_UserInfoService.SiteId;
						                                                                                  m_CollectionNote.Parent = (ISequoiaEntity)parentIdentifier;

						                                                                                  var configuration = data.CollectionNoteConfiguration;

						                                                                                  // When no configuration comes back, the print and
						                                                                                  // suppression flags keep whatever values the built
						                                                                                  // note arrived with.
						                                                                                  if (configuration != null)
						                                                                                  {
							                                                                                  m_CollectionNote.PrintDriverPhotograph = configuration.IncludeDriverPhoto;
							                                                                                  m_CollectionNote.SuppressConsigneeDetails = configuration.SuppressConsigneeDetails;
							                                                                                  m_CollectionNote.SuppressShipperDetails = configuration.SuppressShipperDetails;
						                                                                                  }

						                                                                                  SetupPresenter();
						                                                                                  // IsBusy is cleared only on success. On either
						                                                                                  // failure path the view shows the error display
						                                                                                  // instead.
						                                                                                  View.IsBusy = false;
					                                                                                  }
					                                                                                  catch (Exception ex)
					                                                                                  {
						                                                                                  ShowBuildCollectionNoteErrorView();
						                                                                                  Logger.Error(x => x.Message("Failed to create Collection note").Exception(ex));
					                                                                                  }
				                                                                                  }
				                                                                                  else
				                                                                                  {
					                                                                                  ShowBuildCollectionNoteErrorView();
				                                                                                  }
			                                                                                  });

			// The view is marked busy before the worker starts, so it stays busy until the
			// completion delegate runs.
			View.IsBusy = true;
			backgroundWorker.RunWorkerAsync();
		}

		/// <summary>
		/// Shows the build failure with a Retry option. It passes the same code and button text as
		/// the fetch failure and differs only in the activity name and message resources.
		/// </summary>
		private void ShowBuildCollectionNoteErrorView()
		{
			View.ShowError("790001",
			               Resources.CollectionNotePresenterCreateCollectionNoteActivityName,
			               Resources.CollectionNotePresenterCreateCollectionNoteErrorMessage,
			               "Retry");
		}

		/// <summary>
		/// Loads an existing note. The identifier must also be an ISequoiaEntity, because its
		/// Parent is read here for the role type and again in GetDataAsync to restore the loaded
		/// note's parent.
		/// </summary>
		public void OpenCollectionNote(IEntityIdentifier collectionNoteIdentifier)
		{
			RetryCommand = m_CommandFactory.CreateDelegateCommand<object>(o =>
																		  {
																			  GetDataAsync(collectionNoteIdentifier);
																		  });
			GetDataAsync(collectionNoteIdentifier);

			RoleTypeProvider roleTypeProvider = new RoleTypeProvider(m_DomainEntitiesProvider, m_ServiceClientFactory);
			m_RoleType = roleTypeProvider.GetRoleType(((ISequoiaEntity) (collectionNoteIdentifier)).Parent as IEntityIdentifier);
		}

		/// <summary>
		/// Makes a synchronous service call, wraps each summary and sorts by Name, so driver names
		/// appear alphabetically. SetupPresenter calls it after the view object exists and before
		/// binding.
		/// </summary>
		private void GetDrivers()
		{
			IList<IDriverDetailSummary> drivers = m_TransportationServiceClient.GetDrivers();
			m_ViewObject.AvailableDrivers = drivers.Select(x => new DriverDetailsViewObject(x)).OrderBy(x => x.Name).ToList();
		}

		/// <summary>
		/// The command argument is ignored. A null or empty formatted text leaves the goods
		/// description untouched.
		/// </summary>
		private void AddDimensionsToGoodsDescriptionCommandHandler(string obj)
		{
			string dimensionsText = GetFormattedDimensionsText();

			if (string.IsNullOrEmpty(dimensionsText))
				return;

			View.SetDimensionsOnGoodsDescription(dimensionsText);
		}

		/// <summary>
		/// Same as the goods description handler, but the text goes to the package marks field.
		/// </summary>
		private void AddDimensionsToPackageMarksCommandHandler(string obj)
		{
			string dimensionsText = GetFormattedDimensionsText();

			if (string.IsNullOrEmpty(dimensionsText))
				return;

			View.SetDimensionsOnPackageMarks(dimensionsText);
		}

		/// <summary>
		/// Same as the goods description handler, but the text goes to the other-info field.
		/// </summary>
		private void AddDimensionsToOtherInfoCommandHandler(string obj)
		{
			string dimensionsText = GetFormattedDimensionsText();

			if (string.IsNullOrEmpty(dimensionsText))
				return;

			View.SetDimensionsOnOtherInfo(dimensionsText);
		}

		/// <summary>
		/// The formatter works from the note's parent, which is cast to IEntityIdentifier, rather
		/// than from the note itself.
		/// </summary>
		private string GetFormattedDimensionsText()
		{
			return m_DimensionsFormatter.GetFormattedDimensionText((IEntityIdentifier)m_ViewObject.WrappedEntity.Parent);
		}

		/// <summary>
		/// Nulls all nine collect-from fields, including both the country code and the country
		/// name.
		/// </summary>
		private void ClearCollectFromDetailsCommandHandler(string obj)
		{
			m_ViewObject.CollectFromName = null;
			m_ViewObject.CollectFromStreet1 = null;
			m_ViewObject.CollectFromStreet2 = null;
			m_ViewObject.CollectFromStreet3 = null;
			m_ViewObject.CollectFromCity = null;
			m_ViewObject.CollectFromState = null;
			m_ViewObject.CollectFromPostCode = null;
			m_ViewObject.CollectFromCountryCode = null;
			m_ViewObject.CollectFromCountryName = null;
		}

		/// <summary>
		/// Nulls all nine deliver-to fields, mirroring the collect-from clear.
		/// </summary>
		private void ClearDeliverToDetailsCommandHandler(string obj)
		{
			m_ViewObject.DeliverToName = null;
			m_ViewObject.DeliverToStreet1 = null;
			m_ViewObject.DeliverToStreet2 = null;
			m_ViewObject.DeliverToStreet3 = null;
			m_ViewObject.DeliverToCity = null;
			m_ViewObject.DeliverToState = null;
			m_ViewObject.DeliverToPostCode = null;
			m_ViewObject.DeliverToCountryCode = null;
			m_ViewObject.DeliverToCountryName = null;
		}

		/// <summary>
		/// Opens the address lookup dialog with the typed text and the Collection note type. A
		/// cancelled dialog, or a result that is not an ICollectionDeliveryNoteAddress, leaves the
		/// fields unchanged.
		/// </summary>
		private void LookupCollectFromDetailsHandler(string obj)
		{
			Dictionary<string, object> parameters = new Dictionary<string, object>
			                                        {
				                                        {"LookupText", obj},
				                                        {"NoteType", NoteTypeEnum.Collection},
			                                        };
			
			ICollectionDeliveryNoteAddress address = m_LookupDialogService.Lookup(@"presenter://lookupCollectionDeliveryNoteAddress", parameters) as ICollectionDeliveryNoteAddress;

			if (address == null)
				return;

			m_ViewObject.CollectFromName = address.Name;
			m_ViewObject.CollectFromStreet1 = address.Street1;
			m_ViewObject.CollectFromStreet2 = address.Street2;
			m_ViewObject.CollectFromStreet3 = address.Street3;
			m_ViewObject.CollectFromCity = address.City;
			m_ViewObject.CollectFromState = address.State;
			m_ViewObject.CollectFromPostCode = address.PostCode;

			// When the chosen address has no country, the previous country code and name stay in
			// place. For example, a picked address with no country under an earlier collect-from
			// country keeps that earlier country.
			if (address.Country != null)
			{
				m_ViewObject.CollectFromCountryCode = address.Country.IsoCode;
				m_ViewObject.CollectFromCountryName = address.Country.CountryName;
			}
		}

		/// <summary>
		/// Works like the collect-from lookup but passes the Delivery note type and writes the
		/// deliver-to fields. A missing country likewise keeps the previous one.
		/// </summary>
		private void LookupDeliverToDetailsHandler(string obj)
		{
			Dictionary<string, object> parameters = new Dictionary<string, object>
			                                        {
				                                        {"LookupText", obj},
				                                        {"NoteType", NoteTypeEnum.Delivery},
			                                        };

			ICollectionDeliveryNoteAddress address = m_LookupDialogService.Lookup(@"presenter://lookupCollectionDeliveryNoteAddress", parameters) as ICollectionDeliveryNoteAddress;

			if (address == null)
				return;

			m_ViewObject.DeliverToName = address.Name;
			m_ViewObject.DeliverToStreet1 = address.Street1;
			m_ViewObject.DeliverToStreet2 = address.Street2;
			m_ViewObject.DeliverToStreet3 = address.Street3;
			m_ViewObject.DeliverToCity = address.City;
			m_ViewObject.DeliverToState = address.State;
			m_ViewObject.DeliverToPostCode = address.PostCode;

			if (address.Country != null)
			{
				m_ViewObject.DeliverToCountryCode = address.Country.IsoCode;
				m_ViewObject.DeliverToCountryName = address.Country.CountryName;
			}
		}

		/// <summary>
		/// Saves first and stops if validation or saving fails. If the print then fails, the note
		/// stays saved and the view stays open; the view closes only after a successful print.
		/// </summary>
		private void PrintCommandHandler(object obj)
		{
			if (!DoSave())
				return;

			try
			{
				m_TransportationServiceClient.PrintCollectionNote((CYRETIX.Sequoia.Common.Domain.Entities.Transportation.ICollectionNote)m_ViewObject.WrappedEntity, m_RoleType);
			}
			catch (FaultException<CollectionNoteValidationFault> ex)
			{
				ShowErrors(ex.Detail.ValidationErrors);
				return;
			}
			catch (Exception ex)
			{
				Logger.Error(x => x.Message("An unexpected exception occured when attempting to Print Collection Note.").Exception(ex));

				m_MessageBoxService.Alert("Print Delivery Note",
				                          "Unable To Print Collection Note",
				                          "An error occured when printing collection note",
				                          DialogIcon.Error);
				return;
			}

			m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
		}

		/// <summary>
		/// Follows the same save-then-call flow as printing, but calls GenerateCollectionNote. The
		/// view closes only if that call succeeds.
		/// </summary>
		private void GenerateCommandHandler(object obj)
		{
			if (!DoSave())
				return;

			try
			{
				m_TransportationServiceClient.GenerateCollectionNote((CYRETIX.Sequoia.Common.Domain.Entities.Transportation.ICollectionNote)m_ViewObject.WrappedEntity, m_RoleType);
			}
			catch (FaultException<CollectionNoteValidationFault> ex)
			{
				ShowErrors(ex.Detail.ValidationErrors);
				return;
			}
			catch (Exception ex)
			{
				Logger.Error(x => x.Message("An unexpected exception occured when attempting to generate Collection Note.").Exception(ex));

				m_MessageBoxService.Alert("Generate Delivery Note",
				                          "Unable To Generate Collection Note",
				                          "An error occured when generating collection note",
				                          DialogIcon.Error);
				return;
			}

			m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
		}

		/// <summary>
		/// Turns each server message into an error-level result without a rule name. The dialog's
		/// return value is ignored here because the caller returns right after.
		/// </summary>
		private void ShowErrors(IList<string> validationErrors)
		{
			List<FailedValidationResult> results = validationErrors.Select(x => new FailedValidationResult
			                                                                    {
				                                                                    ErrorMessage = x,
                                                                                    ErrorType = FailedValidationType.Error
			                                                                    }).ToList();


			m_ValidationDialogService.CheckAndNotify(results);
		}

		/// <summary>
		/// Asks for confirmation using the note's reference. Only a No answer stops the delete; any
		/// other result goes ahead.
		/// </summary>
		private void DeleteCommandHandler(object obj)
		{
			var promptResult = m_MessageBoxService.PromptDelete(m_CollectionNote.Reference);

			if (promptResult == PromptDeleteResult.No)
			{
				return;
			}

			try
			{
				m_Deleting = true;
				// The deleted-event handler is removed before the service call, so a deleted event
				// for this same note cannot publish a second CloseViewEvent for this view.
				m_EventAggregator.GetEvent<CollectionNoteDeletedEvent>().Unsubscribe(m_CollectionNoteEventToken);
				m_TransportationServiceClient.DeleteCollectionNote(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(m_CollectionNote));

				m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
			}
			catch (Exception ex)
			{
				// On failure the flag is reset so HostClosing prompts again, and the subscription
				// is restored with a new token, which HostClosed will later use.
				m_Deleting = false;

				Logger.Error(x => x.Message("An unexpected exception occured when attempting to delete the collection note.").Exception(ex));

				m_MessageBoxService.Alert(Resources.CollectionNotePresenterDeleteCaption,
				                          Resources.CollectionNotePresenterDeleteInstruction,
				                          Resources.CollectionNotePresenterDeleteMessageText,
				                          DialogIcon.Error);

				m_CollectionNoteEventToken = m_EventAggregator.GetEvent<CollectionNoteDeletedEvent>().Subscribe(OnCollectionNoteDeletedHandler);
			}
		}

		/// <summary>
		/// Closes the view only when DoSave reports success. Otherwise the view stays open with
		/// whatever DoSave showed.
		/// </summary>
		private void SaveCommandHandler(object obj)
		{
			if (!DoSave()) return;

			m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
		}

		/// <summary>
		/// Fetches the note in the worker's work delegate. On completion it restores the parent
		/// taken from the identifier, because the loaded note gets its Parent from there, and then
		/// sets up the view object.
		/// </summary>
		private void GetDataAsync(IEntityIdentifier entityIdentifier)
		{
			IBackgroundWorkerProvider backgroundWorkerProvider = new WrappedBackgroundWorkerProvider();

			IBackgroundWorker backgroundWorker = backgroundWorkerProvider.GetBackgroundWorker((o, e) =>
			                                                                                  {
				                                                                                  e.Result = m_TransportationServiceClient.GetCollectionNote(entityIdentifier);
			                                                                                  },
			                                                                                  (o, e) =>
			                                                                                  {
				                                                                                  if (e.Error == null)
				                                                                                  {
					                                                                                  try
					                                                                                  {
						                                                                                  m_CollectionNote = (ICollectionNote) e.Result;
						                                                                                  m_CollectionNote.Parent = ((ISequoiaEntity) entityIdentifier).Parent;

						                                                                                  SetupPresenter();

						                                                                                  View.IsBusy = false;
						                                                                                  // IsDirty is cleared after setup so an opened note
						                                                                                  // starts clean. The create path does not clear it.
						                                                                                  m_ViewObject.IsDirty = false;
					                                                                                  }
					                                                                                  catch (Exception ex)
					                                                                                  {
						                                                                                  // Setup failures are logged with the requested note
						                                                                                  // id. Errors from the fetch itself go to the else
						                                                                                  // branch and are not logged.
						                                                                                  ShowFetchCollectionNoteErrorView();
						                                                                                  Logger.Error(
							                                                                                  x =>
							                                                                                  x.Message("Failed to retrieve Collection note with CollectionNoteID: [{0}]",
							                                                                                            entityIdentifier.Id).Exception(ex));
					                                                                                  }
				                                                                                  }
				                                                                                  else
				                                                                                  {
					                                                                                  ShowFetchCollectionNoteErrorView();
				                                                                                  }
			                                                                                  });

			View.IsBusy = true;
			backgroundWorker.RunWorkerAsync();
		}

		/// <summary>
		/// Shows the fetch failure with a Retry option, using the fetch-specific activity name and
		/// message resources.
		/// </summary>
		private void ShowFetchCollectionNoteErrorView()
		{
			View.ShowError("790001",
			               Resources.CollectionNotePresenterFetchCollectionNoteActivityName,
			               Resources.CollectionNotePresenterFetchCollectionNoteErrorMessage,
			               "Retry");
		}

		/// <summary>
		/// Builds a new view object around m_CollectionNote each time, so a retry or reload
		/// replaces any earlier one. Drivers are loaded before binding, and each country lookup
		/// manager is then pointed at its own lookup, code and id properties.
		/// </summary>
		private void SetupPresenter()
		{
			m_ViewObject = new CollectionNoteViewObject(m_TransportationServiceClient, m_CollectionNote, m_DomainEntitiesProvider);
			DataSource = m_ViewObject;

			GetDrivers();

			View.SetBindingSource(m_ViewObject);

			// Member names come from expressions rather than literal strings, so they follow the
			// view object's property names.
			m_CollectFromCountryLookupManager.Setup(m_ViewObject,
													Utilities.GetMemberName<CollectionNoteViewObject>(x => x.CollectFromCountryLookup),
													Utilities.GetMemberName<CollectionNoteViewObject>(x => x.CollectFromCountryCode),
													Utilities.GetMemberName<CollectionNoteViewObject>(x => x.CollectFromCountryId),
													true);

			m_DeliverToCountryLookupManager.Setup(m_ViewObject,
												  Utilities.GetMemberName<CollectionNoteViewObject>(x => x.DeliverToCountryLookup),
												  Utilities.GetMemberName<CollectionNoteViewObject>(x => x.DeliverToCountryCode),
												  Utilities.GetMemberName<CollectionNoteViewObject>(x => x.DeliverToCountryId),
												  true);
		}

		/// <summary>
		/// Runs two checks before any service call: the view's own validation, then domain
		/// validation. Either one failing returns false with nothing sent.
		/// </summary>
		private bool DoSave()
		{
			if (!View.Validate())
			{
				return false;
			}

			if (!ValidateCollectionNote())
			{
				return false;
			}

			try
			{
				// An empty Guid means the note has never been saved. The created note returned by
				// the server then replaces both m_CollectionNote and the view object's wrapped
				// entity.
				if (m_ViewObject.WrappedEntity.Id == Guid.Empty)
				{
					m_CollectionNote = m_TransportationServiceClient.CreateCollectionNote((CYRETIX.Sequoia.Common.Domain.Entities.Transportation.ICollectionNote)m_ViewObject.WrappedEntity);
					m_ViewObject.WrappedEntity = m_CollectionNote;
				}
				else
				{
					m_TransportationServiceClient.UpdateCollectionNote((CYRETIX.Sequoia.Common.Domain.Entities.Transportation.ICollectionNote)m_ViewObject.WrappedEntity);
				}
				// Copies the id from m_CollectionNote. After a create this is the new server id;
				// after an update it is the id of the note that was loaded or created earlier.
				m_ViewObject.WrappedEntity.Id = m_CollectionNote.Id;
				m_ViewObject.IsDirty = false;
			}
			catch(Exception ex)
			{
				// Any exception from create or update is logged and alerted. False is returned,
				// and IsDirty keeps its previous value, so a later close prompts again.
				Logger.Error(x => x.Message("An unexpected exception occured when attempting to save collection note.").Exception(ex));

				m_MessageBoxService.Alert(Resources.CollectionNotePresenterSaveCaption,
				                          Resources.CollectionNotePresenterSaveInstruction,
				                          Resources.CollectionNotePresenterSaveDescription,
				                          DialogIcon.Error);

				return false;
			}

			return true;
		}

		/// <summary>
		/// Validates the view object at error level and includes everything up to that level. It
		/// maps each failure with its message and rule name, and returns the dialog's verdict,
		/// which DoSave uses as pass or fail.
		/// </summary>
		private bool ValidateCollectionNote()
		{
			ValidationContext context = new ValidationContext
			                            {
				                            ValidationLevel = ValidationLevel.Error,
				                            ValidationMode = ValidationMode.UpToSpecifiedLevel
			                            };

			List<FailedValidationResult> results = m_ViewObject.Validate(context, View).Select(x => new FailedValidationResult
			                                                                                        {
				                                                                                        ErrorMessage = x.ErrorMessage,
				                                                                                        RuleName = x.RuleName,
                                                                                                        ErrorType = FailedValidationType.Error
			                                                                                        }).ToList();

			return m_ValidationDialogService.CheckAndNotify(results);
		}

		/// <summary>
		/// Carries both results of the build worker, the note and the configuration, from the work
		/// delegate to the completion delegate in one object.
		/// </summary>
		private class CollectionNoteData
		{
			public ICollectionNote CollectionNote { get; set; }
			public ICollectionNoteConfiguration CollectionNoteConfiguration { get; set; }
		}

		/// <summary>
		/// Decides whether closing goes ahead. During or after a delete it returns without writing
		/// cancel, so the caller's value stands. If no view object exists yet, or nothing is dirty,
		/// the close is allowed.
		/// </summary>
		public void HostClosing(ref bool cancel)
		{
			if (m_Deleting)
				return;

			if (m_ViewObject != null && m_ViewObject.IsDirty)
			{
				PromptSaveResult promptSaveResult = m_MessageBoxService.PromptSave();

				// Cancel keeps the view open, No discards the changes, and any other answer saves.
				// A failed save keeps the view open.
				if (promptSaveResult == PromptSaveResult.Cancel)
				{
					cancel = true;

					return;
				}

				if (promptSaveResult == PromptSaveResult.No)
				{
					cancel = false;

					return;
				}

				cancel = !DoSave();
			}
			else
			{
				cancel = false;
			}
		}

		/// <summary>
		/// Ends the deleted-event subscription. After a successful delete this unsubscribes a token
		/// that was already removed.
		/// </summary>
		public void HostClosed()
		{
			m_EventAggregator.GetEvent<CollectionNoteDeletedEvent>().Unsubscribe(m_CollectionNoteEventToken);
		}
	}
}
