using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel.SystemInformationQuery;
using CYRETIX.Sequoia.Client.Core.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Server.Client.ClientSubscriptionService;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Core.About
{
	public class AboutPresenter : IAboutPresenter
	{
		#region Fields

		#region Private

		private SubscriptionServiceToken m_Token;

		#endregion

		#endregion

		#region Properties

		#region Public

		public object View
		{
			get { return AboutView; }
		}

		public Microsoft.Practices.Composite.Regions.IRegionManager RegionManager { get; set; }

		public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand AcceptCommand { get; set; }
		
		public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand CancelCommand { get; set; }

		#endregion

		#region Protected

		/// <summary>
		/// Inversion Of Control container used to resolve the system information provider
		/// </summary>
		protected IUnityContainer Container { get; private set; }

		/// <summary>
		/// Provides access to the message bus to subscribe for the system information response
		/// </summary>
		protected ISubscriptionService SubscriptionService { get; private set; }

		/// <summary>
		/// The view that displays the system information
		/// </summary>
		protected IAboutView AboutView { get; set; }

		/// <summary>
		/// The service used to send the system information request message.
		/// </summary>
		protected ISendMessageService SendMessageService { get; private set; }

		/// <summary>
		/// The service used to show this dialog modally.
		/// </summary>
		protected IModalDialogService ModalDialogService { get; private set; }

		/// <summary>
		/// The DevForce persistence controller manages the DevForce EntityManager cache and updates.
		/// </summary>
		protected IPersistenceController PersistenceController { get; private set; }

		/// <summary>
		/// The thread synchronization object that we use to get back out of message handling
		/// threads and execute on the UI thread.
		/// </summary>
		protected ISynchronizeInvoke SynchronizationObject { get; private set; }

		/// <summary>
		/// Used to hide the complex logic required for gathering information to put on the about box
		/// </summary>
		protected AboutSystemInformationProvider SystemInformationProvider { get; private set; }
		#endregion

		#endregion

		#region Constructors

		/// <summary>
		/// Constructs an instance of the <see cref="AboutPresenter"/> class.
		/// </summary>
		/// <param name="container">The container that will be used to resolve this presenter class</param>
		/// <param name="persistenceControllerService">Provides access to create a DevForce persistence controller.</param>
		/// <param name="subscriptionService">Provides access to the SCS message bus to subscribe for events</param>
		/// <param name="aboutView">The view that provides the service UI.</param>
		/// <param name="sendMessageService">The service used to send messages from this presenter.</param>
		/// <param name="modalDialogService">Managed modal service to show this dialog box form</param>
		/// <param name="synchronizationObject">Provides a way to avoid out of thread requests.</param>
		public AboutPresenter(IUnityContainer container,
		                      IPersistenceControllerService persistenceControllerService,
		                      ISubscriptionService subscriptionService,
		                      IAboutView aboutView,
		                      ISendMessageService sendMessageService,
		                      IModalDialogService modalDialogService,
		                      ISynchronizeInvoke synchronizationObject)
		{
			Container = container;
			SubscriptionService = subscriptionService;
			AboutView = aboutView;
			SendMessageService = sendMessageService;
			ModalDialogService = modalDialogService;
			SynchronizationObject = synchronizationObject;
			PersistenceController = persistenceControllerService.CreatePersistenceController();
		}

		#endregion

		#region Methods

		#region Public

		/// <summary>
		/// Implements the method from the <see cref="IModalDialogPresenter"/> interface.  
		/// Does nothing as there is no real dialog result to return.
		/// </summary>
		public object GetDialogOutput()
		{
			return null;
		}
		
		/// <summary>
		/// Presents this form as a modal form.  
		/// Initially it sets up the about information from the known system information,
		/// then requests the server side and any other missing information and populates 
		/// the UI with that when it becomes available.
		/// </summary>
		public void ShowDialog()
		{
			// Set up the presenter/view pairing.
			AboutView.SetPresenter(this);
			
			// Gather the information that we know.
			SetupKnownInformation();

			// Display the known information.
			RebuildSystemInformationTree();

			// Subscribe to any events that need to be responded to.
			SubscribeToEvents();
			
			// Signal the server that we want to get the additional information.
			SendMessageService.Send(new SystemInformationRequest(), "process://process.query.systeminformation");

			// Show this dialog box now.
			ModalDialogService.ShowDialog(this, out var _);
		}

		#endregion

		#region Private

		/// <summary>
		/// Sets up the known system information, aka what we know on the local side.
		/// </summary>
		private void SetupKnownInformation()
		{
			SystemInformationProvider = Container.Resolve<AboutSystemInformationProvider>();
			SystemInformationProvider.SetupKnownInformation(PersistenceController);
		}

		/// <summary>
		/// Rebuilds the whole tree grouping all the information inside.
		/// Goes back to the underlying data and takes it from there.
		/// </summary>
		private void RebuildSystemInformationTree()
		{
			List<AboutData> systemInformation = new List<AboutData>();
			systemInformation.Add(new AboutData(Resources.AboutBoxProductGroup, Resources.AboutPresenterProductName, Resources.AboutPresenterSequoia));
			systemInformation.Add(new AboutData(Resources.AboutBoxProductGroup, Resources.AboutPresenterCopyright, Resources.AboutPresenterCyretixFullName));
			systemInformation.Add(new AboutData(Resources.AboutBoxVersionInfoGroup, Resources.AboutBoxClientVersion, SystemInformationProvider.ClientSideVersionNumber));
			systemInformation.Add(new AboutData(Resources.AboutBoxVersionInfoGroup, Resources.AboutBoxServerVersion, SystemInformationProvider.ServerSideVersionNumber));
			systemInformation.Add(new AboutData(Resources.AboutBoxLoggedInUserGroup, Resources.AboutBoxUserName, SystemInformationProvider.UserName));
			systemInformation.Add(new AboutData(Resources.AboutBoxLoggedInUserGroup, Resources.AboutBoxUserSite, SystemInformationProvider.SiteName));

			foreach (string role in SystemInformationProvider.UserRoles)
				systemInformation.Add(new AboutData(Resources.AboutBoxLoggedInUserGroup, Resources.AboutBoxInRole, role));

			foreach (var badge in SystemInformationProvider.UserBadgeDetails)
				systemInformation.Add(new AboutData("Badge Details", $"{badge.BadgeCode} [{badge.Location.Trim()}]", $"Type: [{badge.BadgeType.Trim()}] / From [{string.Join(", ", badge.RoleTypes.Select(x => x.Trim()).ToArray())}]"));

			foreach (string feature in SystemInformationProvider.EnabledFeatures)
				systemInformation.Add(new AboutData(Resources.AboutBoxFeaturesGroup, feature, Resources.AboutBoxFeatureEnabled));

			foreach (string feature in SystemInformationProvider.DisabledFeatures)
				systemInformation.Add(new AboutData(Resources.AboutBoxFeaturesGroup, feature, Resources.AboutBoxFeatureDisabled));

			AboutView.RebuildSystemInformation(systemInformation.ToArray());
		}

		/// <summary>
		/// Subscribes to all the events that we wish to react to.
		/// </summary>
		private void SubscribeToEvents()
		{
			// Subscribe to the system information response event.
			m_Token = new SubscriptionServiceToken("SystemInformationResponse");
			SubscriptionService.Subscribe(m_Token, OnSystemInformationResponseReceived);
		}

		/// <summary>
		/// Handles the process://process.query.systeminformation return
		/// to gather the server side version number.
		/// </summary>
		private void OnSystemInformationResponseReceived(object sender, CYRETIX.Sequoia.Server.Client.PublicationService.MessageReceivedEventArgs e)
		{
			// Get the object out of the event.
			SystemInformationResponse data = Utilities.BinaryDeserializeObject<SystemInformationResponse>((byte[])e.Content);
			SystemInformationProvider.ServerSideVersionNumber = data.FileVersion;

			// Put a delegate back on the UI thread to process this event properly.
			SynchronizationObject.BeginInvoke(new Action(RebuildSystemInformationTree), null);
		}

		#endregion

		#region ISequoiaView methods

		public void OnHostClosing(bool cancel)
		{
			// Nothing to do on the closing event.
		}

		public void OnHostClosed()
		{
			// Clean up the DevForce persistence controller.
			if (PersistenceController != null)
			{
				PersistenceController.Dispose();
				PersistenceController = null;
			}

			// Release the message bus subscription if we hold one.
			if (SubscriptionService != null)
			{
				try
				{
					SubscriptionService.Unsubscribe(m_Token);
					m_Token = null;
					SubscriptionService = null;
				}
				catch (Exception)
				{
				}
			}
		}

		#endregion

		#endregion
	}
}
