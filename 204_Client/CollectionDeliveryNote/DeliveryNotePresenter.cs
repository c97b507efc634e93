/*
 * Drives a delivery note editing view: it builds a new note from a parent entity or fetches an
 * existing one on a background worker, then wraps the note in a DeliveryNoteViewObject that the
 * view binds to. The view's commands write into that view object: they fill or clear the
 * collect-from and deliver-to address blocks, insert formatted dimension text, and save, print,
 * generate or delete the note. Print and generate save first and then pass the saved entity
 * together with the role type resolved from the parent. A DeliveryNoteDeletedEvent subscription
 * closes the view when the shown note is deleted elsewhere, and HostClosing offers to save unsaved
 * changes. Every handler that touches m_ViewObject needs a load to have completed, because only
 * SetupPresenter assigns it.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.ServiceModel;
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
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Query;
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
   public partial class DeliveryNotePresenter : ICollectionDeliveryNotePresenter
   {
      /// <summary>
      /// The logger is keyed to the declaring type, found by reflection on the static initializer.
      /// </summary>
      private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
      private readonly IDelegateCommandFactory m_CommandFactory;
      private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
      private readonly IUserInfoService m_UserInfoService;
      private readonly IMessageBoxService m_MessageBoxService;
      private readonly ILookupDialogService m_LookupDialogService;
      private readonly IValidationDialogService m_ValidationDialogService;
      private readonly IEventAggregator m_EventAggregator;
      private readonly ITransportationServiceClient m_TransportationServiceClient;
      /// <summary>
      /// Null until a background load completes; after the first save of a new note it is replaced
      /// by the entity that CreateDeliveryNote returns.
      /// </summary>
      private IDeliveryNote m_DeliveryNote;
      /// <summary>
      /// Set only by SetupPresenter, so it stays null while a load is running or after a load has
      /// failed.
      /// </summary>
      private DeliveryNoteViewObject m_ViewObject;
      /// <summary>
      /// Kept so that DeleteCommandHandler and HostClosed can remove the deletion subscription made
      /// in the constructor.
      /// </summary>
      private readonly SubscriptionToken m_DeliveryNoteEventToken;
      /// <summary>
      /// Each address block gets its own manager because SetupPresenter binds each one to a
      /// different set of view object properties.
      /// </summary>
      private readonly ISequoiaEntityCountryLookupManager m_CollectFromCountryLookupManager;
      private readonly ISequoiaEntityCountryLookupManager m_DeliverToCountryLookupManager;
      /// <summary>
      /// True while a deletion is in progress, so HostClosing does not prompt to save a note that
      /// is being removed.
      /// </summary>
      private bool m_Deleting;
      /// <summary>
      /// Built once from the user's site id and passed to GetDeliveryNoteConfiguration when a new
      /// note is built.
      /// </summary>
      private readonly IEntityIdentifier m_SiteIdentifier;
      private readonly IServiceClientFactory m_ServiceClientFactory;
      /// <summary>
      /// Resolved from the parent when a note is created or opened, and passed to the service on
      /// print and generate.
      /// </summary>
      private string m_RoleType;
      private readonly IDimensionsFormatter m_DimensionsFormatter;

      public IDeliveryNoteView View { get; set; }

      /// <summary>
      /// After SetupPresenter this holds the same object as m_ViewObject.
      /// </summary>
      public object DataSource { get; private set; }

      public ICommand SaveCommand { get; private set; }

      public ICommand Delete { get; private set; }

      public ICommand PrintCommand { get; set; }

      public ICommand GenerateCommand { get; set; }

      /// <summary>
      /// Rebuilt on each create or open so that Retry repeats the same load with the same
      /// identifier.
      /// </summary>
      public ICommand RetryCommand { get; private set; }

      public ICommand LookupCollectFromDetailsCommand { get; set; }

      public ICommand LookupDeliverToDetailsCommand { get; set; }

      public ICommand ClearCollectFromDetailsCommand { get; set; }

      public ICommand ClearDeliverToDetailsCommand { get; set; }

      public ICommand LookupCollectFromCountryCommand { get; set; }

      public ICommand LookupDeliverToCountryCommand { get; set; }

      public ICommand AddDimensionsToGoodsDescriptionCommand { get; set; }

      public ICommand AddDimensionsToPackageMarksCommand { get; set; }

      public ICommand AddDimensionsToOtherInfoCommand { get; set; }

      #region Constructors

      /// <summary>
      /// Stores the services, registers itself with the view, subscribes to deletions and builds
      /// the commands; no note is loaded until CreateDeliveryNote or OpenDeliveryNote is called.
      /// </summary>
      public DeliveryNotePresenter(IDelegateCommandFactory commandFactory,
                                   IDeliveryNoteView view,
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

         // The subscription starts before any note is loaded, which is why the handler checks
         // m_DeliveryNote for null.
         m_DeliveryNoteEventToken = m_EventAggregator.GetEvent<DeliveryNoteDeletedEvent>().Subscribe(OnDeliveryNoteDeletedHandler);
         m_CollectFromCountryLookupManager = new SequoiaEntityCountryLookupManager(m_LookupDialogService, sequoiaEntityLookupService);
         m_DeliverToCountryLookupManager = new SequoiaEntityCountryLookupManager(m_LookupDialogService, sequoiaEntityLookupService);

         CreateCommands();

         // The site identifier is taken once here, so the site id at construction time is the one
         // used for later configuration lookups.
         m_SiteIdentifier = m_DomainEntitiesProvider.CreateSequoiaEntity<IEntityIdentifier>(m_UserInfoService.SiteId);
      }

      #endregion

      #region Event Handlers

      /// <summary>
      /// Closes this view only when the deleted note's Id matches the one shown; deletions of other
      /// notes, or events that arrive before a load finishes, are ignored.
      /// </summary>
      private void OnDeliveryNoteDeletedHandler(IEntityIdentifier entityIdentifier)
      {
         if (m_DeliveryNote != null && m_DeliveryNote.Id == entityIdentifier.Id)
         {
            m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
         }
      }

      #endregion

      #region ICollectionDeliveryNotePresenter Members

      /// <summary>
      /// Starts the asynchronous build first and then resolves the role type on the calling thread,
      /// so the role lookup runs while the background build is still in progress.
      /// </summary>
      public void CreateDeliveryNote(IEntityIdentifier parentIdentifier)
      {
         RetryCommand = m_CommandFactory.CreateDelegateCommand<object>(o => CreateDeliveryNoteAsync(parentIdentifier));
         CreateDeliveryNoteAsync(parentIdentifier);
         var provider = new RoleTypeProvider(m_DomainEntitiesProvider, m_ServiceClientFactory);

         m_RoleType = provider.GetRoleType(parentIdentifier);
      }

      /// <summary>
      /// The work delegate fetches the built note and the site's configuration together, so a
      /// failure in either call leads to the same error view.
      /// </summary>
      private void CreateDeliveryNoteAsync(IEntityIdentifier parentIdentifier)
      {
         var worker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
             delegate(object obj, DoWorkEventArgs e)
             {
                e.Result = new DeliveryNoteData
                {
                   DeliveryNote = m_TransportationServiceClient.BuildDeliveryNote(parentIdentifier),
                   DeliveryNoteConfiguration = m_TransportationServiceClient.GetDeliveryNoteConfiguration(m_SiteIdentifier),
                };
             },
             delegate(object obj, RunWorkerCompletedEventArgs e)
             {
                // A non-null Error means one of the two service calls threw; the error view offers
                // Retry, which runs this method again through RetryCommand.
                if (e.Error == null)
                {
                   try
                   {
                      var deliveryNoteData = (DeliveryNoteData) e.Result;
                      m_DeliveryNote = deliveryNoteData.DeliveryNote;
                      // Site and parent are set locally after the build, overriding whatever the
                      // service returned for them.
                      m_DeliveryNote.SiteId = m_UserInfoService.SiteId;
                      m_DeliveryNote.Parent = parentIdentifier;
                      var deliveryNoteConfig = deliveryNoteData.DeliveryNoteConfiguration;
                      // Without a configuration, the driver photo and suppression flags keep the
                      // values from the built note.
                      if (deliveryNoteConfig != null)
                      {
                         m_DeliveryNote.PrintDriverPhotograph = deliveryNoteConfig.IncludeDriverPhoto;
                         m_DeliveryNote.SuppressConsigneeDetails = deliveryNoteConfig.SuppressConsigneeDetails;
                         m_DeliveryNote.SuppressShipperDetails = deliveryNoteConfig.SuppressShipperDetails;
                      }

                      // The presenter is set up before IsBusy is cleared, so the view is bound
                      // before the user can interact with it.
                      SetupPresenter();
                      View.IsBusy = false;
                   }
                   catch (Exception ex)
                   {
                      // Failures while applying the result are logged here, while worker errors in
                      // the else branch only show the error view.
                      ShowBuildDeliveryNoteErrorView();

                      Logger.Error(x => x.Message("Failed to create Delivery note").Exception(ex));
                   }
                }
                else
                {
                   ShowBuildDeliveryNoteErrorView();
                }
             });

         // IsBusy is set before the worker starts and is cleared only on the success path.
         View.IsBusy = true;
         worker.RunWorkerAsync();
      }

      private void ShowBuildDeliveryNoteErrorView()
      {
         // The same code and Retry caption are also used by the fetch error view; only the
         // activity name and message resources differ.
         View.ShowError("790002", Resources.DeliveryNotePresenterCreateDeliveryNoteActivityName,
             Resources.DeliveryNotePresenterCreateDeliveryNoteErrorMessage, "Retry");
      }

      /// <summary>
      /// The parent is cast with as, so a Parent that is not an IEntityIdentifier passes null to
      /// GetRoleType.
      /// </summary>
      public void OpenDeliveryNote(IEntityIdentifier deliveryNoteIdentifier)
      {
         RetryCommand = m_CommandFactory.CreateDelegateCommand<object>(o => GetDataAsync(deliveryNoteIdentifier));
         GetDataAsync(deliveryNoteIdentifier);
         var provider = new RoleTypeProvider(m_DomainEntitiesProvider, m_ServiceClientFactory);

         m_RoleType = provider.GetRoleType(deliveryNoteIdentifier.Parent as IEntityIdentifier);
      }

      /// <summary>
      /// Called synchronously from SetupPresenter; drivers are shown sorted by Name.
      /// </summary>
      private void GetDrivers()
      {
         var drivers = m_TransportationServiceClient.GetDrivers();
         m_ViewObject.AvailableDrivers = drivers.Select(x => new DriverDetailsViewObject(x)).OrderBy(x => x.Name).ToList();
      }

      #endregion

      /// <summary>
      /// Empty or null formatted text leaves the goods description unchanged; the other two
      /// dimension handlers follow the same rule.
      /// </summary>
      private void AddDimensionsToGoodsDescriptionCommandHandler(string obj)
      {
         var textToInsert = GetFormattedDimensionsText();
         if (string.IsNullOrEmpty(textToInsert))
            return;

         View.SetDimensionsOnGoodsDescription(textToInsert);
      }

      private void AddDimensionsToPackageMarksCommandHandler(string obj)
      {
         var textToInsert = GetFormattedDimensionsText();
         if (string.IsNullOrEmpty(textToInsert))
            return;

         View.SetDimensionsOnPackageMarks(textToInsert);
      }

      private void AddDimensionsToOtherInfoCommandHandler(string obj)
      {
         var textToInsert = GetFormattedDimensionsText();
         if (string.IsNullOrEmpty(textToInsert))
            return;

         View.SetDimensionsOnOtherInfo(textToInsert);
      }

      /// <summary>
      /// The dimension text comes from the note's parent entity, not from the note itself, cast to
      /// the domain-events identifier type the formatter expects.
      /// </summary>
      private string GetFormattedDimensionsText()
      {
         return m_DimensionsFormatter.GetFormattedDimensionText((CYRETIX.Sequoia.Common.Domain.Events.IEntityIdentifier)m_ViewObject.WrappedEntity.Parent);
      }

      #region Clear Delivery To and From details
      /// <summary>
      /// Every collect-from field is nulled, including both the country code and the country name,
      /// so the block ends up fully empty.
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
      /// Mirrors the collect-from clear for the deliver-to block.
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
      #endregion

      /// <summary>
      /// The typed text is passed as the starting lookup text, and NoteType tells the shared
      /// address dialog which side is being filled.
      /// </summary>
      private void LookupDeliverToDetailsHandler(string obj)
      {
         var param = new Dictionary<string, object>{{"LookupText", obj}, {"NoteType", NoteTypeEnum.Delivery}};
         var lookupResult = m_LookupDialogService.Lookup("presenter://lookupCollectionDeliveryNoteAddress", param) as ICollectionDeliveryNoteAddress;

         // A null result, from a cancelled dialog or an object that is not an
         // ICollectionDeliveryNoteAddress, leaves every field unchanged.
         if (lookupResult == null)
            return;
         m_ViewObject.DeliverToName = lookupResult.Name;
         m_ViewObject.DeliverToStreet1 = lookupResult.Street1;
         m_ViewObject.DeliverToStreet2 = lookupResult.Street2;
         m_ViewObject.DeliverToStreet3 = lookupResult.Street3;
         m_ViewObject.DeliverToCity = lookupResult.City;
         m_ViewObject.DeliverToState = lookupResult.State;
         m_ViewObject.DeliverToPostCode = lookupResult.PostCode;
         // When the chosen address has no country, the previous country code and name stay; for
         // example, an earlier country remains next to a new street and city.
         if (lookupResult.Country != null)
         {
            m_ViewObject.DeliverToCountryCode = lookupResult.Country.IsoCode;
            m_ViewObject.DeliverToCountryName = lookupResult.Country.CountryName;
         }
      }

      /// <summary>
      /// Same as the deliver-to lookup, but with the Collection note type, writing into the
      /// collect-from fields.
      /// </summary>
      private void LookupCollectFromDetailsHandler(string obj)
      {
         var param = new Dictionary<string, object>{{"LookupText", obj}, {"NoteType", NoteTypeEnum.Collection}};
         var lookupResult = m_LookupDialogService.Lookup("presenter://lookupCollectionDeliveryNoteAddress", param) as ICollectionDeliveryNoteAddress;

         if (lookupResult == null)
            return;
         m_ViewObject.CollectFromName = lookupResult.Name;
         m_ViewObject.CollectFromStreet1 = lookupResult.Street1;
         m_ViewObject.CollectFromStreet2 = lookupResult.Street2;
         m_ViewObject.CollectFromStreet3 = lookupResult.Street3;
         m_ViewObject.CollectFromCity = lookupResult.City;
         m_ViewObject.CollectFromState = lookupResult.State;
         m_ViewObject.CollectFromPostCode = lookupResult.PostCode;
         if (lookupResult.Country != null)
         {
            m_ViewObject.CollectFromCountryCode = lookupResult.Country.IsoCode;
            m_ViewObject.CollectFromCountryName = lookupResult.Country.CountryName;
         }
      }

      /// <summary>
      /// Printing only happens after a successful save, so a failed print still leaves the note
      /// saved and the view open.
      /// </summary>
      private void PrintCommandHandler(object obj)
      {
         if (!DoSave())
            return;

         try
         {
            m_TransportationServiceClient.PrintDeliveryNote((CYRETIX.Sequoia.Common.Domain.Entities.Transportation.IDeliveryNote)m_ViewObject.WrappedEntity, m_RoleType);
         }
         catch (FaultException<DeliveryNoteValidationFault> ex)
         {
            ShowErrors(ex.Detail.ValidationErrors);
            return;
         }

         catch (Exception ex)
         {
            Logger.Error(x => x.Message("An unexpected exception occured when attempting to Print Delivery Note.").Exception(ex));
            m_MessageBoxService.Alert("Print Delivery Note", "Unable To Print Delivery Note", "An error occured when printing delivery note", DialogIcon.Error);
            return;
         }

         // The view is closed only after the print call has returned without an exception.
         m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
      }

      /// <summary>
      /// Follows the same save-then-call pattern as printing: validation faults are shown, other
      /// errors are logged and alerted, and only success closes the view.
      /// </summary>
      private void GenerateCommandHandler(object obj)
      {
         if (!DoSave())
            return;

         try
         {
            m_TransportationServiceClient.GenerateDeliveryNote((CYRETIX.Sequoia.Common.Domain.Entities.Transportation.IDeliveryNote)m_ViewObject.WrappedEntity, m_RoleType);
         }
         catch (FaultException<DeliveryNoteValidationFault> ex)
         {
            ShowErrors(ex.Detail.ValidationErrors);
            return;
         }
         catch (Exception ex)
         {
            Logger.Error(x => x.Message("An unexpected exception occured when attempting to generate Delivery Note.").Exception(ex));
            m_MessageBoxService.Alert("Generate Delivery Note", "Unable To Generate Delivery Note", "An error occured when generating delivery note", DialogIcon.Error);
            return;
         }

         m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
      }

      /// <summary>
      /// Turns each server message string into an error-level result so the same dialog used for
      /// client-side validation can show it.
      /// </summary>
      private void ShowErrors(IList<string> validationErrors)
      {
         var errors = validationErrors.Select(x => new FailedValidationResult {ErrorMessage = x, ErrorType = FailedValidationType.Error}).ToList();
         m_ValidationDialogService.CheckAndNotify(errors);
      }

      /// <summary>
      /// Declining the prompt, which shows the note's Reference, cancels the delete before any
      /// state changes.
      /// </summary>
      private void DeleteCommandHandler(object obj)
      {
         if (m_MessageBoxService.PromptDelete(m_DeliveryNote.Reference) == PromptDeleteResult.No)
            return;
         try
         {
            // The flag is set first so that HostClosing, raised by the CloseViewEvent below, skips
            // the save prompt.
            m_Deleting = true;
            // Unsubscribing before the delete keeps a DeliveryNoteDeletedEvent for this note from
            // publishing a second CloseViewEvent.
            m_EventAggregator.GetEvent<DeliveryNoteDeletedEvent>().Unsubscribe(m_DeliveryNoteEventToken);
            m_TransportationServiceClient.DeleteDeliveryNote(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(m_DeliveryNote));

            m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
         }
         catch (Exception ex)
         {
            // On failure the flag is reset and the handler is subscribed again, so the view goes
            // back to its normal closing and deletion behaviour.
            m_Deleting = false;
            Logger.Error(x => x.Message("An unexpected exception occured when attempting to delete the delivery note.").Exception(ex));
            m_MessageBoxService.Alert(Resources.DeliveryNotePresenterDeleteCaption, Resources.DeliveryNotePresenterDeleteInstruction,
                Resources.DeliveryNotePresenterDeleteMessageText, DialogIcon.Error);
            m_EventAggregator.GetEvent<DeliveryNoteDeletedEvent>().Subscribe(OnDeliveryNoteDeletedHandler);
         }
      }

      /// <summary>
      /// The view closes only if validation and the save both succeed; otherwise it stays open with
      /// the user's edits.
      /// </summary>
      private void SaveCommandHandler(object obj)
      {
         if (DoSave())
         {
            m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
         }
      }

      /// <summary>
      /// Carries both results of the build worker through the single e.Result object.
      /// </summary>
      private class DeliveryNoteData
      {
         public IDeliveryNote DeliveryNote { get; set; }
         public IDeliveryNoteConfiguration DeliveryNoteConfiguration { get; set; }
      }

      /// <summary>
      /// Fetches an existing note on a background worker, following the same busy, error view and
      /// Retry pattern as CreateDeliveryNoteAsync.
      /// </summary>
      private void GetDataAsync(IEntityIdentifier deliveryNoteIdentifier)
      {
         var worker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
             delegate(object obj, DoWorkEventArgs e)
             {
                e.Result = m_TransportationServiceClient.GetDeliveryNote(deliveryNoteIdentifier);
             },
             delegate(object obj, RunWorkerCompletedEventArgs e)
             {
                if (e.Error == null)
                {
                   try
                   {
                      m_DeliveryNote = (IDeliveryNote) e.Result;
                      // The parent is copied from the identifier that was used to open the note.
                      m_DeliveryNote.Parent = deliveryNoteIdentifier.Parent;
                      SetupPresenter();
                      View.IsBusy = false;
                      // Dirty is cleared after setup so that a freshly loaded note counts as
                      // unchanged when HostClosing checks it.
                      m_ViewObject.IsDirty = false;
                   }
                   catch (Exception ex)
                   {
                      ShowFetchDeliveryNoteErrorView();
                      Logger.Error(x => x.Message("Failed to retrieve Delivery note with DeliveryNoteID: [{0}]", deliveryNoteIdentifier.Id).Exception(ex));
                   }
                }
                else
                {
                   ShowFetchDeliveryNoteErrorView();
                }
             });

         View.IsBusy = true;
         worker.RunWorkerAsync();
      }

      private void ShowFetchDeliveryNoteErrorView()
      {
         View.ShowError("790002", Resources.DeliveryNotePresenterFetchDeliveryNoteActivityName,
             Resources.DeliveryNotePresenterFetchDeliveryNoteErrorMessage, "Retry");
      }

      /// <summary>
      /// Each call builds a new view object, replacing any earlier one, and loads drivers before
      /// binding so the driver list is filled when the view binds.
      /// </summary>
      private void SetupPresenter()
      {
         m_ViewObject = new DeliveryNoteViewObject(m_TransportationServiceClient, m_DeliveryNote, m_DomainEntitiesProvider);
         DataSource = m_ViewObject;
         GetDrivers();
         View.SetBindingSource(m_ViewObject);

         // Member names are taken from lambdas, so each manager is tied to its lookup, code and id
         // properties by compile-checked expressions rather than string literals.
         m_CollectFromCountryLookupManager.Setup(m_ViewObject, CYRETIX.Common.Utilities.GetMemberName<DeliveryNoteViewObject>(x => x.CollectFromCountryLookup),
            CYRETIX.Common.Utilities.GetMemberName<DeliveryNoteViewObject>(x => x.CollectFromCountryCode), CYRETIX.Common.Utilities.GetMemberName<DeliveryNoteViewObject>(x => x.CollectFromCountryId), true);
         m_DeliverToCountryLookupManager.Setup(m_ViewObject, CYRETIX.Common.Utilities.GetMemberName<DeliveryNoteViewObject>(x => x.DeliverToCountryLookup),
            CYRETIX.Common.Utilities.GetMemberName<DeliveryNoteViewObject>(x => x.DeliverToCountryCode), CYRETIX.Common.Utilities.GetMemberName<DeliveryNoteViewObject>(x => x.DeliverToCountryId), true);
      }

      /// <summary>
      /// Runs the view's own validation, then the domain validation, and stops at the first stage
      /// that fails before calling the service.
      /// </summary>
      private bool DoSave()
      {
         if (!View.Validate())
            return false;
         if (!ValidateDeliveryNote()) return false;

         try
         {
            // An empty Id marks a note that has never been saved: it is created, and the returned
            // entity replaces the wrapped one so later saves take the update path.
            if (m_ViewObject.WrappedEntity.Id == Guid.Empty)
            {
               m_DeliveryNote = m_TransportationServiceClient.CreateDeliveryNote((CYRETIX.Sequoia.Common.Domain.Entities.Transportation.IDeliveryNote)m_ViewObject.WrappedEntity);
               // Set the viewobject to be the returned deliverynote
               m_ViewObject.WrappedEntity = m_DeliveryNote;
            }
            else
            {
               // On update m_DeliveryNote is not replaced, so the line below copies its Id, the
               // one from the original load, onto the wrapped entity.
               m_TransportationServiceClient.UpdateDeliveryNote((CYRETIX.Sequoia.Common.Domain.Entities.Transportation.IDeliveryNote)m_ViewObject.WrappedEntity);
            }
            // For a new note, m_DeliveryNote and the wrapped entity are the same returned object
            // here, so the Id set here is the value the server returned.
            m_ViewObject.WrappedEntity.Id = m_DeliveryNote.Id;
            m_ViewObject.IsDirty = false;
         }
         catch (Exception ex)
         {
            Logger.Error(x => x.Message("An unexpected exception occured when attempting to save delivery note.").Exception(ex));
            m_MessageBoxService.Alert(Resources.DeliveryNotePresenterSaveCaption, Resources.DeliveryNotePresenterSaveInstruction,
                Resources.DeliveryNotePresenterSaveDescription, DialogIcon.Error);
            return false;
         }

         return true;
      }

      /// <summary>
      /// Validates only up to the Error level and treats every result as an error; DoSave continues
      /// only when CheckAndNotify returns true.
      /// </summary>
      private bool ValidateDeliveryNote()
      {
         var validationContext = new ValidationContext {ValidationLevel = CYRETIX.Sequoia.Common.Domain.Validation.ValidationLevel.Error, ValidationMode = CYRETIX.Sequoia.Common.Domain.Validation.ValidationMode.UpToSpecifiedLevel};
         var failedValidationResults = m_ViewObject.Validate(validationContext, View).Select(x => new FailedValidationResult {ErrorMessage = x.ErrorMessage, RuleName = x.RuleName, ErrorType = FailedValidationType.Error}).ToList();
         return m_ValidationDialogService.CheckAndNotify(failedValidationResults);
      }

      #region IWorkspaceHostViewPresenter Members

      /// <summary>
      /// Skipped entirely during a delete; with no view object, for example after a failed load,
      /// the close goes ahead without a prompt.
      /// </summary>
      public void HostClosing(ref bool cancel)
      {
         if (m_Deleting)
            return;

         if (m_ViewObject != null && m_ViewObject.IsDirty)
         {
            var dialogResult = m_MessageBoxService.PromptSave();

            // Cancel keeps the view open, No discards the changes, and any other answer saves and
            // blocks the close if the save fails.
            if (dialogResult == PromptSaveResult.Cancel)
            {
               cancel = true;
               return;
            }

            if (dialogResult == PromptSaveResult.No)
            {
               cancel = false;
               return;
            }
            cancel = !DoSave();

            return;
         }
         cancel = false;
      }

      /// <summary>
      /// Removes the deletion subscription so a closed presenter no longer reacts to
      /// DeliveryNoteDeletedEvent.
      /// </summary>
      public void HostClosed()
      {
         m_EventAggregator.GetEvent<DeliveryNoteDeletedEvent>().Unsubscribe(m_DeliveryNoteEventToken);
      }

      #endregion
   }
}
