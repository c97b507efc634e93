/*
 * Drives a dialog that sends a fallback delete message for a consignment. The constructor wires
 * the view to this presenter and creates the send command. SetupPresenter must run next to create
 * the bound view object and load the user's sheds; until then the command handler has no view
 * object. On send, the view and the view object are validated, and the shed and master strings are
 * split into an identifier. A local inventory lookup then blocks the send when the consignment
 * already exists; otherwise the message is sent and the form reset.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Service.Contracts.QuanebexService.DataContracts;
using FensaFen.Persistence;
using Microsoft.Practices.Composite.Regions;

namespace CYRETIX.Sequoia.Client.Erts.AirlineFallBackFrx
{
	public class SendFrxPresenter : ISendFrxPresenter, IModalDialogPresenter
	{
		private readonly ISendMessageService m_SendMessageService;
		private readonly IMessageBoxService m_MessageBoxService;
		private readonly IValidationDialogService m_ValidationDialogService;
		private readonly IPersistenceController m_PersistenceController;
		private SendFrxViewObject m_ViewObject;
		
		public object View { get; private set; }
		public ICommand AcceptCommand { get; set; }
		public ICommand CancelCommand { get; set; }
		public IRegionManager RegionManager
		{
			private get;
			set;
		}

		public ISendFrxView SendFrxView
		{
			get { return (ISendFrxView)View; }
		}

		public ICommand SendMessageCommand
		{
			get;
			set;
		}

		/// <summary>
		/// Sheds are loaded once in SetupPresenter and reused to refill the list after each send.
		/// </summary>
		private IList<ErtsBadgeView> m_Sheds = new List<ErtsBadgeView>();

		public SendFrxPresenter(ISendFrxView view,
		                        IDelegateCommandFactory delegateCommandFactory,
		                        ISendMessageService sendMessageService,
		                        IMessageBoxService messageBoxService,
		                        IPersistenceControllerService persistenceControllerService,
		                        IValidationDialogService validationDialogService)
		{
			m_SendMessageService = sendMessageService;
			m_MessageBoxService = messageBoxService;
			m_ValidationDialogService = validationDialogService;
			// The controller is owned by this presenter and disposed in HostClosed.
			m_PersistenceController = persistenceControllerService.CreatePersistenceController();

			View = view;

			CreateCommands(delegateCommandFactory);

			// The view binds SendMessageCommand to its send button here, so the command must exist
			// before this call.
			SendFrxView.SetPresenter(this);
		}

		private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
		{
			SendMessageCommand = delegateCommandFactory.CreateDelegateCommand<object>(SendMessageCommandHandler);
		}

		private void SendMessageCommandHandler(object obj)
		{
			//validate view
			if (!SendFrxView.Validate())
				return;

			//validate object
			if (!Validate())
				return;

			// Relies on the lengths checked in Validate. A 12-character master such as
			// 125-12345678 gives prefix 125 and master 12345678, skipping the separator at index
			// 3. A 6-character shed splits into its first three and last three characters.
			var identifier = new FallbackFrxIdentifier
			{
				Prefix = m_ViewObject.AirWaybillMaster.Substring(0, 3),
				Master = m_ViewObject.AirWaybillMaster.Substring(4),
				Shed = m_ViewObject.Shed.Substring(0, 3),
				Airport = m_ViewObject.Shed.Substring(3),
				House = m_ViewObject.House
			};

			//if the consignment exists in the system, don't send the message
			//prompt the user to load the consignment
			if (m_PersistenceController.FetchEntities<ErtsInventory>(ErtsInventoryQueries.GetErtsInventory(identifier.Shed, identifier.Airport, identifier.Prefix, identifier.Master, identifier.House, null)).Any()
				)
			{
				m_MessageBoxService.Alert(Properties.Resources.DeleteCcsukMessageCaption
										  , Properties.Resources.UnableToSendMessageText
										  , Properties.Resources.ExistingConsignmentInShedExplanation);
				return;
			}

			m_SendMessageService.Send(identifier, "process://fallback.frx.ccsuk");

			SendFrxView.Clear();

			// Clear empties Shed, so the list is reapplied to restore the selection when the user
			// has a single shed.
			SetViewShedList();
		}

		private bool Validate()
		{
			// ToList runs the lazy Validate once, so the same results are both tested and shown.
			var validationResults = m_ViewObject.Validate().ToList();
			if (validationResults.Any())
			{
				m_ValidationDialogService.CheckAndNotify(validationResults);
				return false;
			}

			return true;
		}

		public void SetupPresenter()
		{
			m_ViewObject = new SendFrxViewObject();

			SendFrxView.SetBindingSource(m_ViewObject);

			m_Sheds = m_PersistenceController.FetchEntities<ErtsBadgeView>(BadgeQueries.GetAllErtsBadgeCodesForUserQuery(m_PersistenceController.LoggedInUser));

			SetViewShedList();
		}

		private void SetViewShedList()
		{
			// Each entry is the badge role followed by the IATA port code, which the send later
			// splits after its third character.
			var shedList =
					m_Sheds.Select(shed => string.Format("{0}{1}", shed.Badge.Role, shed.Badge.UnLocation.IataPortCode)).ToList();
			SendFrxView.SetShedList(shedList);
			// With exactly one shed, the choice is also written straight to the view object.
			if (shedList.Count == 1)
			{
				m_ViewObject.Shed = shedList[0];
			}
		}

		public object GetDialogOutput()
		{
			//For the use case of this form there is no output as we are simply creating a message
			//that we send to CCSUK
			return null;
		}

		public void HostClosed()
		{
			if (m_PersistenceController != null)
				m_PersistenceController.Dispose();
		}
	}
}
