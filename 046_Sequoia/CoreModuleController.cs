/*
 * Wires up the client shell's core behaviour. On construction it builds the menu-level commands,
 * registers one published event, and subscribes handlers to in-process aggregator events and to
 * server subscription channels. Aggregator handlers open or reactivate shipment, consolidation and
 * information-dialog views in the child-forms region, each keyed by a view name so a repeated
 * request reuses the existing view. Server-channel handlers deserialize the message content and
 * republish it as aggregator events through the shell view's ISynchronizeInvoke, so subscribers
 * run on the UI thread. Command handlers show dialogs, start external processes, reset user
 * settings, force a garbage collection or exit the application.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using Microsoft.Practices.Unity;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Composite.Events;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Core.About;
using CYRETIX.Sequoia.Client.Core.LoggedInUsers;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Core.ShowInformationDialogEditor;
using System.Diagnostics;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using System.Xml.Linq;
using System.ComponentModel;
using System.Reflection;
using CYRETIX.Sequoia.Client.Navigation.Views;
using DevExpress.XtraTreeList;
using CYRETIX.Sequoia.Server.Client.ClientSubscriptionService;
using CYRETIX.Sequoia.Service.Contracts.PublishedEvents;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Common.Xml;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Core.ConsolidationEditor;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.ShipmentEditor;
using CYRETIX.Common.Logging;
using FensaFen.Common.EntityModel;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Common.FileSystem;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Core.Properties;
using CYRETIX.Sequoia.Client.Interface.ShipmentCreatorFactory;

namespace CYRETIX.Sequoia.Client.Core
{
	internal class CoreModuleController
	{
		#region Private Fields

		/// <summary>
		/// One logger shared by every instance, named after the declaring type, which is found
		/// through reflection on the current method.
		/// </summary>
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// Used only to reset environment settings, for the user id that m_UserServiceClient
		/// supplies.
		/// </summary>
		private readonly IUserServiceClient m_SettingsServiceClient;
		private readonly IUserInfoService m_UserServiceClient;
		private readonly IEventPublicationService m_EventPublicationService;

		private readonly ISubscriptionService m_SubscriptionService;
		private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
		private readonly IAuthorisationService m_AuthorisationService;
		private readonly IEnvironmentWrapper m_EnvironmentWrapper;

		/// <summary>
		/// Created in BindToEvents, one per server channel, and kept in fields for as long as the
		/// controller exists.
		/// </summary>
		private SubscriptionServiceToken m_DeliveryNoteDeletedSubscriptionToken;
		private SubscriptionServiceToken m_CollectionNoteDeletedSubscriptionToken;
		private SubscriptionServiceToken m_DocumentStoreUpdatedSubscriptionToken;
		private SubscriptionServiceToken m_ForceClientShutdownSubscriptionToken;

		#endregion

		#region Properties

		protected IUnityContainer Container { get; private set; }

		protected IRegionManager RegionManager { get; private set; }

		protected IEventAggregator EventAggregator { get; private set; }

		protected IMessageBoxService MessageBoxService { get; private set; }

		/// <summary>
		/// Each command is built in CreateCommands and wraps one private handler below.
		/// DownloadSupportApplication and LaunchResourceCentreWebPage have public setters, so
		/// outside code can replace them after construction.
		/// </summary>
		public ICommand ShowAboutCommand { get; private set; }

		public ICommand ExitApplicationCommand { get; private set; }

		public ICommand ResetEnvironmentSetting { get; private set; }

		public ICommand RefreshCommand { get; private set; }

		public ICommand DownloadSupportApplication { get; set; }

		public ICommand ShowLoggedInUsersCommand { get; private set; }

		public ICommand LaunchResourceCentreWebPage { get; set; }

		#endregion


		#region Constructor

		public CoreModuleController(
			IUnityContainer container, 
			IRegionManager regionManager, 
			IEventAggregator eventAggregator, 
			IMessageBoxService messageBoxService, 
			IUserServiceClient settingsServiceClient, 
			IUserInfoService userServiceClient, 
			IEventPublicationService eventPublicationService, 
			ISubscriptionService subscriptionService,
			IDomainEntitiesProvider domainEntitiesProvider,
			IAuthorisationService authorisationService,
			IEnvironmentWrapper environmentWrapper)
		{
			this.m_SettingsServiceClient = settingsServiceClient;
			this.m_UserServiceClient = userServiceClient;
			this.m_EventPublicationService = eventPublicationService;
			this.m_SubscriptionService = subscriptionService;
			this.m_DomainEntitiesProvider = domainEntitiesProvider;
			this.m_AuthorisationService = authorisationService;
			this.m_EnvironmentWrapper = environmentWrapper;
			this.Container = container;
			this.RegionManager = regionManager;
			this.EventAggregator = eventAggregator;
			this.MessageBoxService = messageBoxService;

			// The order matters: CreateCommands resolves its factory from Container, and
			// BindToEvents uses EventAggregator and m_SubscriptionService, so every field is
			// assigned first.
			this.CreateCommands();
			this.RegisterEvents();
			this.BindToEvents();
		}

		private void BindToEvents()
		{
			// Aggregator subscriptions receive events published anywhere in the client, not only
			// from the server.
			this.EventAggregator.GetEvent<CloseViewEvent>().Subscribe(this.ViewClose);
			this.EventAggregator.GetEvent<UpdateCacheEvent>().Subscribe(this.UpdateClientCacheHandler);
			this.EventAggregator.GetEvent<TabChangedEvent>().Subscribe(this.TabChangedEventHandler);
			
			// Each token names a server channel. The handler gets the raw payload in
			// MessageReceivedEventArgs.Content: a byte array for the note-deleted and shutdown
			// channels, and an XML string for the document-store channel.
			this.m_DeliveryNoteDeletedSubscriptionToken = new SubscriptionServiceToken("deliveryNoteDeleted");
			this.m_SubscriptionService.Subscribe(this.m_DeliveryNoteDeletedSubscriptionToken, this.DeliveryNoteDeletedHandler);
			this.m_CollectionNoteDeletedSubscriptionToken = new SubscriptionServiceToken("collectionNoteDeleted");
			this.m_SubscriptionService.Subscribe(this.m_CollectionNoteDeletedSubscriptionToken, this.CollectionNoteDeletedHandler);
			this.m_DocumentStoreUpdatedSubscriptionToken = new SubscriptionServiceToken("DocumentStoreUpdated");
			this.m_SubscriptionService.Subscribe(this.m_DocumentStoreUpdatedSubscriptionToken, this.DocumentStoreUpdatedHandler);
			this.m_ForceClientShutdownSubscriptionToken = new SubscriptionServiceToken("ForceClientShutdown");
			this.m_SubscriptionService.Subscribe(this.m_ForceClientShutdownSubscriptionToken, this.ForceClientShutdownHandler);
			
			EventAggregator.GetEvent<CreateShipmentEvent>().Subscribe(this.CreateShipmentEventHandler);
			this.EventAggregator.GetEvent<ShowInformationDialogEvent>().Subscribe(this.ShowCdsInformationEventHandler);
			
			this.EventAggregator.GetEvent<CloseInformationDialogEvent>().Subscribe(this.CloseCdsInformationEventHandler);
			this.EventAggregator.GetEvent<CreateShipmentFromShipmentTypeEvent>().Subscribe(this.CreateShipmentFromShipmentTypeEventHandler);
			this.EventAggregator.GetEvent<OpenConsolidationEvent>().Subscribe(this.OpenConsolidationEventHandler);
			this.EventAggregator.GetEvent<OpenShipmentEvent>().Subscribe(this.OpenShipmentEventHandler);
			
		}

		/// <summary>
		/// The payload is a binary-serialized Guid in COMB form, and its embedded creation time
		/// decides whether the client exits. The client exits with code 0 only when that time is
		/// later than two hours before now. Example: a key created at 10:00 passes when it arrives
		/// at 11:30 (10:00 &gt; 9:30), but is logged as invalid when it arrives at 12:30. Any
		/// exception, such as content that is not a byte array, is logged and not rethrown.
		/// </summary>
		private void ForceClientShutdownHandler(object sender, MessageReceivedEventArgs e)
		{
			try
			{
				Logger.Info(x => x.Message("Shutdown request received. Checking request key."));
				//get time of creation from key
				var timeOfCreation = CYRETIX.Common.GuidComb.GetDateFromComb(((byte[])e.Content).BinaryDeserializeObject<Guid>());
				//if it's within 2 hours
				if (timeOfCreation > DateTime.Now.AddHours(-2))
				{
					Logger.Info(x => x.Message("Key is valid. Closing Sequoia"));
					//kill the client
					m_EnvironmentWrapper.Exit(0);
				}
				else
				{
					Logger.Error("A shutdown request was received with an invalid key. This should be investigated.");
				}
			}
			catch (Exception ex)
			{
				Logger.Error(x => x.Message("An unexpected exception occured when receiving event to shutdown the client").Exception(ex));
			}
		}

		/// <summary>
		/// The shipment type picks the required permission: an air export shipment needs the air
		/// action, and every other type needs the ocean action. An unauthorised user is turned away
		/// silently, with no message. The view name includes ShipmentID, so a shipment that already
		/// has an editor is only activated. If the region manager or the presenter cannot be
		/// resolved, the method returns without showing anything.
		/// </summary>
		private void OpenShipmentEventHandler(Shipment shipmentToOpen)
		{
			if (BusinessObjectFunctions.IsBusinessObjectNull(shipmentToOpen)) return;
			var requiredAction = shipmentToOpen.ShipmentType == ShipmentTypeDataRow.AirExport(shipmentToOpen.PersistenceManager)
										? "action://export/consolidationEditor/openExportAirShipment"
										: "action://export/consolidationEditor/openExportOceanShipment";

			if (!this.m_AuthorisationService.IsAuthorised(requiredAction, shipmentToOpen)) return;

			var regionManager = this.Container.SafeResolve<IRegionManager>();
			if(regionManager == null) return;
			var childFormsRegion = regionManager.Regions["region://childForms"];

			var viewName = "view://shipmentEditorView/" + shipmentToOpen.ShipmentID;
			var editingView = childFormsRegion.GetView(viewName) as Control;
			if (editingView == null)
			{
				// A new editor is opened on the shipment before its view is added to the region
				// under the computed name.
				var shipmentEditorHostPresenter = this.Container.SafeResolve<IShipmentEditorHostPresenter>();
				if (shipmentEditorHostPresenter == null) return;
				
				shipmentEditorHostPresenter.OpenShipment(shipmentToOpen);
				editingView = shipmentEditorHostPresenter.View;
				childFormsRegion.Add(shipmentEditorHostPresenter.View, viewName);
			}
			childFormsRegion.Activate(editingView);
		}

		/// <summary>
		/// Follows the same open-or-activate pattern as OpenShipmentEventHandler, but keys the view
		/// by ConsolidationReference and does no authorisation check. An argument that is not a
		/// Consolidation becomes null through the cast and is rejected by the null check.
		/// </summary>
		private void OpenConsolidationEventHandler(object obj)
		{
			var consolidationToOpen = obj as Consolidation;
			if (BusinessObjectFunctions.IsBusinessObjectNull(consolidationToOpen)) return;
			
			var regionManager = this.Container.SafeResolve<IRegionManager>();
			if (regionManager == null) return;
			
			var childFormsRegion = regionManager.Regions["region://childForms"];
			var viewName = "view://consolidationEditorView/" + consolidationToOpen?.ConsolidationReference;
			var editingView = childFormsRegion.GetView(viewName) as Control;
			if (editingView == null)
			{
				var consolidationEditorHostPresenter = this.Container.SafeResolve<IConsolidationEditorHostPresenter>();
				if (consolidationEditorHostPresenter == null) return;
				
				consolidationEditorHostPresenter.OpenConsolidation(consolidationToOpen);
				editingView = consolidationEditorHostPresenter.View;
				childFormsRegion.Add(consolidationEditorHostPresenter.View, viewName);
			}
			childFormsRegion.Activate(editingView);
		}
		
		/// <summary>
		/// The factory chooses a creator by shipment type. When it returns null for a type, nothing
		/// is created and no error is reported.
		/// </summary>
		private void CreateShipmentFromShipmentTypeEventHandler(CreateShipmentFromShipmentTypeEventArgs eventArgs)
		{
			var shipmentCreator = Container.Resolve<IShipmentCreatorFactory>().GetShipmentCreator(eventArgs.ShipmentType);
			shipmentCreator?.CreateShipment(eventArgs.AssociatedEntity);
		}

		/// <summary>
		/// Finds the dialog by the view name carried in the arguments and runs its presenter's
		/// close command. If no such view exists, or it is not an information dialog, nothing
		/// happens.
		/// </summary>
		private void CloseCdsInformationEventHandler(CloseInformationDialogEventArgs eventArgs)
		{
			var startingView = this.RegionManager.Regions["region://childForms"]
				.GetView(eventArgs.ViewName) as IShowInformationDialogView;
			startingView?.Presenter.CloseCommand.Execute(null);
		}

		private void ShowCdsInformationEventHandler(ShowInformationDialogEventArgs eventArgs)
		{
			var viewName = $"view://core/{this.SetViewName(eventArgs.InformationDialogBoxCaption)}View";
			var childFormRegion = RegionManager.Regions["region://childForms"];
			var dialogBoxView = childFormRegion.GetView(viewName) as IShowInformationDialogView;
			if (dialogBoxView == null)
			{
				// Show runs on a freshly resolved presenter before its view is added to the
				// region.
				var showDialogPresenter = Container.Resolve<IShowInformationDialogPresenter>();
				dialogBoxView = showDialogPresenter.View;
				DoShowHostPresenter(showDialogPresenter, eventArgs);
				childFormRegion.Add(dialogBoxView, viewName);
			}
			else
			{
				childFormRegion.Activate(dialogBoxView);
			}
		}

		/// <summary>
		/// The skin name is passed only when the arguments carry one; a null SkinName uses the
		/// overload without it.
		/// </summary>
		private void DoShowHostPresenter(IShowInformationDialogPresenter hostPresenterToShow, ShowInformationDialogEventArgs eventArgsToSet)
		{
			if (eventArgsToSet.SkinName == null)
			{
				hostPresenterToShow.Show(eventArgsToSet.InformationDialogBoxCaption, eventArgsToSet.InformationDialogBoxTitle, eventArgsToSet.InformationDialogBoxContent, eventArgsToSet.InformationDialogBoxFormSize);
			}
			else
			{
				hostPresenterToShow.Show(eventArgsToSet.InformationDialogBoxCaption, eventArgsToSet.InformationDialogBoxTitle, eventArgsToSet.InformationDialogBoxContent, eventArgsToSet.InformationDialogBoxFormSize, eventArgsToSet.SkinName);
			}
		}

		private string SetViewName(string captionToSet)
		{
			return this.ReplaceAllSpaces(captionToSet);
		}

		/// <summary>
		/// Each run of whitespace, including tabs and newlines, becomes a single underscore. For
		/// example, "a \t b" becomes "a_b".
		/// </summary>
		public string ReplaceAllSpaces(string str)
		{
			return System.Text.RegularExpressions.Regex.Replace(str, @"\s+", "_");
		}


		/// <summary>
		/// Only re-publishes the job header as NewShipmentEvent; the shipment itself is created by
		/// whoever handles that event.
		/// </summary>
		private void CreateShipmentEventHandler(JobHeader jobHeader)
		{
			EventAggregator.GetEvent<NewShipmentEvent>().Publish(jobHeader);
		}

		private void TabChangedEventHandler(TabChangedObject obj)
		{
			ShowFolderInNavbar(obj.ModuleName, obj.PageTitle);
		}
		
		/// <summary>
		/// Looks up the navigation panel registered under the module name and stops unless it is a
		/// TreeNavigationPanelView. The tree is taken to be the panel's first child control. A node
		/// whose NodeCaption equals the page title gets focus and the panel is activated. If no
		/// node matches, the navbar is left unchanged.
		/// </summary>
		private void ShowFolderInNavbar(string moduleName, string viewTitle)
		{
			var navigationOptions = RegionManager.Regions["region://navigationOptions"];
			var viewObject = navigationOptions.GetView(moduleName);
			if (!(viewObject is TreeNavigationPanelView)) return;

			var tree = ((TreeNavigationPanelView)viewObject).Controls[0] as TreeList;
			var nodeToHighlight = tree?.FindNodeByFieldValue("NodeCaption", viewTitle);
			if (nodeToHighlight != null)
			{
				tree.FocusedNode = nodeToHighlight;
				navigationOptions.Activate(viewObject);
			}
		}

		/// <summary>
		/// Deserializes the XML payload into a DocumentStoreUpdatedEvent. The document link key is
		/// parsed as a Guid and becomes the report Id alongside the document name. The
		/// ReportGeneratedEvent is then published on the UI thread.
		/// </summary>
		private void DocumentStoreUpdatedHandler(object sender, MessageReceivedEventArgs args)
		{
			var documentStore = new XmlSerialization().DeserializeFromXml<DocumentStoreUpdatedEvent>(args.Content as string);

			var reportInformation = new ReportInformation
									{
										Id = new Guid(documentStore.DocumentLink.Key), 
										ReportName = documentStore.DocumentName,
									};

		    // The shell view is resolved for every message and serves only as the UI-thread
		    // marshaller.
		    var shellView = Container.Resolve<IShellView>() as ISynchronizeInvoke;
            shellView.SafeInvokeAsync(_ => EventAggregator.GetEvent<ReportGeneratedEvent>().Publish(reportInformation));
		}

		/// <summary>
		/// Binary-deserializes the byte payload into an entity identifier and ignores the message
		/// when the result is null. Otherwise the identifier is mapped to a domain object using the
		/// domain entities provider. That mapping runs inside the marshalled lambda, so it happens
		/// on the UI thread before the event is published.
		/// </summary>
		private void CollectionNoteDeletedHandler(object sender, MessageReceivedEventArgs arguments)
		{
			var bytes = arguments.Content as byte[];
			var foundObject = bytes.BinaryDeserializeObject<EntityIdentifierDto>();

			if (foundObject == null)
			{
				return;
			}

			var shellView = Container.Resolve<IShellView>() as ISynchronizeInvoke;
            shellView.SafeInvokeAsync(_ => EventAggregator.GetEvent<CollectionNoteDeletedEvent>().Publish(foundObject.ToDomain(m_DomainEntitiesProvider)));
		}

		/// <summary>
		/// Follows the same steps as CollectionNoteDeletedHandler, but publishes
		/// DeliveryNoteDeletedEvent.
		/// </summary>
		private void DeliveryNoteDeletedHandler(object sender, MessageReceivedEventArgs arguments)
		{
			var bytes = arguments.Content as byte[];
			var foundObject = bytes.BinaryDeserializeObject<EntityIdentifierDto>();

			if (foundObject == null)
			{
				return;
			}

			var shellView = Container.Resolve<IShellView>() as ISynchronizeInvoke;
            shellView.SafeInvokeAsync(_ => EventAggregator.GetEvent<DeliveryNoteDeletedEvent>().Publish(foundObject.ToDomain(m_DomainEntitiesProvider)));
		}
		
		private void RegisterEvents()
		{
			// Registers the removals event with a Guid argument, and allows that argument to be
			// null.
			this.m_EventPublicationService.RegisterEvent<GetListOfRemovalsEvent, Guid>("event://getListOfRemovalsForDeclaration", NullArgument.Allow);
		}

		/// <summary>
		/// Invalidates only the cached lookups for the given entity type; the lookup cache is
		/// resolved on every call.
		/// </summary>
		private void UpdateClientCacheHandler(Type entityType)
		{
			Container.Resolve<ISequoiaEntityLookupCache>().Invalidate(entityType);
		}


		/// <summary>
		/// A view that implements INotifyWindowClosing can veto closing by setting doCancel to true
		/// in HostClosing. Any other view is removed from the child-forms region without being
		/// asked.
		/// </summary>
		private void ViewClose(ISequoiaView view)
		{
			bool doCancel = false;
			if (view is INotifyWindowClosing)
			{
				((INotifyWindowClosing)view).HostClosing(ref doCancel);
			}
			if (doCancel) return;

			RegionManager.Regions["region://childForms"].Remove(view);
		}

		private void CreateCommands()
		{
			// Needs Container to be set already, which the constructor guarantees.
			IDelegateCommandFactory factory = Container.Resolve<IDelegateCommandFactory>();
			ShowAboutCommand = factory.CreateDelegateCommand<object>(this.ShowAboutCommandHandler);
			ExitApplicationCommand = factory.CreateDelegateCommand<object>(this.ExitApplicationCommandHandler);
			ResetEnvironmentSetting = factory.CreateDelegateCommand<object>(this.ResetEnvironmentSettingHandler);
			RefreshCommand = factory.CreateDelegateCommand<object>(this.RefreshCommandHandler);
			DownloadSupportApplication = factory.CreateDelegateCommand<object>(this.DownloadSupportApplicationHandler);
			ShowLoggedInUsersCommand = factory.CreateDelegateCommand<object>(this.ShowLoggedInUsersHandler);
			LaunchResourceCentreWebPage = factory.CreateDelegateCommand<object>(this.LaunchResourceCentreWebPageHandler);
		}

		/// <summary>
		/// Opens the web page by starting a process with the address as its file name. A failure is
		/// logged and also reported to the user in an alert.
		/// </summary>
		private void LaunchResourceCentreWebPageHandler(object obj)
		{
			try
			{
                Logger.Debug(x => x.Message("About to launch the CYRETIX Resource Centre web page"));

                Process.Start(new ProcessStartInfo
                {
                    FileName = "https://resourcecentre.example/sequoia/"
                });
            }
			catch (Exception ex)
			{
                Logger.Error(x => x.Message("Unable to display the CYRETIX Recourse Centre web page").Exception(ex));
				this.MessageBoxService.Alert(Resources.LaunchRecourseCentreCaption, Resources.LaunchRecourseCentreMainInstruction, Resources.LaunchRecourseCentreExplanation);
			}
		}


        /// <summary>
        /// Loads the client's exe config file by relative path, so it is resolved against the
        /// current working directory. A missing or empty support-application setting shows an alert
        /// and stops. Otherwise the configured address is started as a process, and any failure is
        /// logged and shown to the user.
        /// </summary>
        private void DownloadSupportApplicationHandler(object obj)
        {
            XDocument config = XDocument.Load("CYRETIX.Sequoia.Client.WinFormsClient.exe.config");
            var downloadPath = ReadConfig("CYRETIXSupportApplicationUrl", config);

            if (string.IsNullOrEmpty(downloadPath))
            {
                MessageBoxService.Alert(Resources.CYRETIXRemoteSupportTitle, Resources.MissingRemoteSupportConfigurationMessage, Resources.MissingRemoteSupportConfigurationInstruction);
                return;
            }

            var downloadOptions = new StringBuilder(downloadPath);
            try
            {
                Logger.Debug("Starting download of Remote Support application");

                var processInfo = new ProcessStartInfo { FileName = downloadOptions.ToString() };

                Logger.DebugFormat("Starting download and launch of {0} application", downloadOptions.ToString());
                Process.Start(processInfo);
            }
            catch (Exception exception)
            {
                Logger.Error("Unable to start the CYRETIX Support application", exception);
                MessageBoxService.Alert(Resources.CYRETIXRemoteSupportTitle, Resources.ProblemLunchingRemoteSupportApplicationMessage, Resources.ProblemLaunchingRemoteSupportInstruction);
            }
        }

        /// <summary>
        /// Searches the settings section under applicationSettings for setting elements whose name
        /// attribute equals value. It returns the text of the first match, or null when none
        /// matches. For example, a setting named "X" with a value element containing "abc" returns
        /// "abc", because Value concatenates all descendant text.
        /// </summary>
        private static String ReadConfig(string value, XDocument config)
        {
            var query =
                config.Descendants("applicationSettings").Descendants(
                    "CYRETIX.Sequoia.Client.WinFormsClient.Properties.Settings")
                    .Descendants("setting").Where(setting => (string)setting.Attribute("name") == value)
                    .Select(setting => (string)setting.Value);

            return query.FirstOrDefault();
        }

		/// <summary>
		/// Resolves a new presenter for each call and shows the About dialog.
		/// </summary>
		private void ShowAboutCommandHandler(object args)
		{
			Container.Resolve<IAboutPresenter>().ShowDialog();
		}

		/// <summary>
		/// Resolves a new presenter for each call and shows the logged-in users dialog.
		/// </summary>
		private void ShowLoggedInUsersHandler(object obj)
		{
            Container.Resolve<LoggedInUsers.ILoggedInUsersPresenter>().ShowDialog();
		}

		/// <summary>
		/// Application.Exit asks the open forms to close. If it throws, the error is logged and
		/// Environment.FailFast ends the process at once, skipping finally blocks and finalizers.
		/// </summary>
		private void ExitApplicationCommandHandler(object forceShutDown)
		{
			try
			{
				Application.Exit();
			}
			catch (Exception ex)
			{
				Logger.Error("Error while shutting down application", ex);
				Environment.FailFast($"Error while shutting down Sequoia. Forcing a shutdown. Exception:[{ex}]");
			}
		}


		/// <summary>
		/// Only an answer of No cancels. Any other answer resets the environment settings for the
		/// current user id and then shows a confirmation with no extra instruction text.
		/// </summary>
		private void ResetEnvironmentSettingHandler(object args)
		{
			var response = MessageBoxService.PromptQuestion(Resources.ResetWindowLayoutCaption, Resources.WindowsAndMenusShouldBeClosedQuestion, Resources.WindowsAndMenusClosedInstruction);
			if (response == PromptQuestionResult.No) return;

			this.m_SettingsServiceClient.ResetUserEnvironmentSettings(m_UserServiceClient.UserId);
			MessageBoxService.Alert(Resources.ResetWindowLayoutCaption, Resources.SettingsResetConfirmation, null);
		}

		/// <summary>
		/// Refresh reloads no data; it only forces a full collection and then blocks until pending
		/// finalizers have run.
		/// </summary>
		private void RefreshCommandHandler(object args)
		{
			// invoke the garbage collection process
			GC.Collect();
			GC.WaitForPendingFinalizers();
		}

		#endregion
	}
}
