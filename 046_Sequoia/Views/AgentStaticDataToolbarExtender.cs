/*
 * Adds an "add to CRM" action to a static-data list of agents, exposed as a toolbar button and a
 * grid context-menu item that share one command. When the command runs, it takes the presenter's
 * current item and looks for an active account with the same name. If one exists, the user must
 * confirm before going on. It then prompts for a short code, checking each entry against active
 * accounts, and on a non-blank code builds a supplier account with one primary address copied from
 * the agent and sends it to the CRM service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Core.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.AccountEditControl;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Toolbar;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Server.Client.CrmService;
using FensaFen.Persistence;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Core.Views
{
	public class AgentStaticDataToolbarExtender<TEntity> : IStaticDataToolbarExtender<TEntity> where TEntity : Entity
	{
		private readonly IUnityContainer m_UnityContainer;
		private readonly ICrmServiceClient m_CrmServiceClient;
		private readonly IDelegateCommandFactory m_DelegateCommandFactory;
		private readonly IUserInfoService m_UserInfoService;
		private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
		private readonly ISequoiaEntityLookupService m_LookupService;
		/// <summary>
		/// Set only in ExtendToolbar, so the command handler needs ExtendToolbar to have run first;
		/// before that this is null.
		/// </summary>
		private IStaticDataListPresenter<TEntity> m_Presenter;

		public ICommand AddToCrmCommand { get; private set; }

		private IMessageBoxService m_MessageBoxService;
		private IMessageBoxService MessageBoxService
		{
			// Resolved from the container on first use, then cached in the backing field for later
			// calls.
			get { return m_MessageBoxService ?? (m_MessageBoxService = m_UnityContainer.Resolve<IMessageBoxService>()); }
		}

		public AgentStaticDataToolbarExtender(IUnityContainer unityContainer, ICrmServiceClient crmServiceClient,
			IDelegateCommandFactory delegateCommandFactory, IUserInfoService userInfoService,
			IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService)
		{
			m_UnityContainer = unityContainer;
			m_CrmServiceClient = crmServiceClient;
			m_DelegateCommandFactory = delegateCommandFactory;
			m_UserInfoService = userInfoService;
			m_DomainEntitiesProvider = domainEntitiesProvider;
			m_LookupService = lookupService;
			// Built during construction so AddToCrmCommand is already non-null when ExtendToolbar
			// hands it to the view.
			CreateCommands();
		}

		public void ExtendToolbar(IStaticDataListView<TEntity> view, IStaticDataListPresenter<TEntity> presenter, IGridPresenter listPresenter)
		{
			m_Presenter = presenter;

			view.AddToolbarButton(Resources.AddToCrmCaption, Resources.actionForward, AddToCrmCommand);
			// The same command instance backs both the button and this menu item, so both run the
			// same handler.
			listPresenter.AddContextMenuItem(Resources.AddToCrmCaption, null, 99f, AddToCrmCommand);
		}

		private void CreateCommands()
		{
			AddToCrmCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(AddToCrmCommandHandler, "action://crm/accountEditor/createAmendRecord");
		}
		/// <summary>
		/// The command argument is ignored; the target is always the presenter's current item.
		/// </summary>
		private   void AddToCrmCommandHandler(object obj)
		{
			// No selection, or a selected item that is not an Agent, ends the command without any
			// message.
			var agent = m_Presenter.GetCurrentItem as Agent;
			if (agent == null)
				return;
			// A name with no active match goes straight to the add; a match adds only when the
			// user answers Yes.
			if (!IsDuplicateAccountName(agent.AgentName))
				AddNewAccount(agent);
			else if (MessageBoxService.PromptQuestion(Resources.AddNewAccountFromStaticDataCaption,
					Resources.AddPotentialDuplicateAccountFromStaticDataMessage,
					string.Format(Resources.AddPotentialDuplicateAccountExplanation, agent.AgentName), false) == PromptQuestionResult.Yes)
				AddNewAccount(agent);
		}

		private bool IsDuplicateAccountName(string name)
		{
			// The escaped name is wrapped in single quotes inside the query text, e.g. O'Neil
			// becomes Name = 'O''Neil'.
			var criteria = string.Format(" Name = '{0}' AND IsActive = true", EscapeQueryValue(name));
			var lookups = m_LookupService.Lookup(typeof(IAccountLookup), new SequoiaQuery(criteria));
			// A null result and an empty result both count as no duplicate.
			if (lookups == null || !lookups.Any())
				return false;
			return true;
		}

		private static string EscapeQueryValue(string value)
		{
			// Doubling each single quote keeps the value inside its quoted literal; null stays
			// null, which string.Format renders as empty text.
			return value == null ? null : value.Replace("'", "''");
		}

		private void AddNewAccount(Agent agent)
		{
			var shortCode = GetShortCode();
			// IsNullOrEmpty is tested first so Trim never runs on null; an empty or
			// whitespace-only code stops the add silently.
			if (string.IsNullOrEmpty(shortCode) || shortCode.Trim().Length == 0) return;

			m_CrmServiceClient.CreateAccount(GetNewAccount(agent, shortCode));
		}

		private IAccount GetNewAccount(Agent agent, string shortCode)
		{
			// The account is only built in memory here; it reaches the CRM service only through
			// CreateAccount in AddNewAccount.
			var sourceAccount = m_DomainEntitiesProvider.CreateSequoiaEntity<IAccount>();
			
			// Site comes from the logged-in user rather than from the agent.
			sourceAccount.SiteId = m_UserInfoService.SiteId;
			sourceAccount.Name = agent.AgentName;
			sourceAccount.ShortCode = shortCode;
			sourceAccount.IsActive = true;
			sourceAccount.IsSupplier = true;
			sourceAccount.IsSingleUse = false;

			var address = m_DomainEntitiesProvider.CreateSequoiaEntity<IAccountAddress>();
			address.Parent = sourceAccount;
			address.Description = string.Format(CYRETIX.Sequoia.Client.Core.Properties.Resources.AddressCreatedFromXDescription, "Agent");
			address.CountryCode = agent.Country.IsoCode;
			address.Street1 = agent.Street1;
			address.Street2 = agent.Street2;
			address.Street3 = agent.Street3;
			address.City = agent.City;
			address.State = agent.State;
			address.PostCode = agent.PostCode;
			address.Telephone = agent.Telephone;
			address.Fax = agent.Fax;
			// The copied address is marked primary, and every role flag below is cleared.
			address.IsPrimaryAddress = true;
			address.IsAirWaybill = false;
			address.IsInvoice = false;
			address.IsWarehouse = false;
			address.IsConsignee = false;
			address.IsShipper = false;
			address.IsDelivery = false;
			address.IsCustomer = false;
			address.IsAirlineMessaging = false;
			address.IsOceanDocumentation = false;
			// A new one-element list replaces Addresses, so the account carries exactly this
			// address.
			sourceAccount.Addresses = new List<IAccountAddress> {address};

			return sourceAccount;
        }

		private string GetShortCode()
		{
			var dialogService = m_UnityContainer.Resolve<IModalDialogService>();
			var presenter = m_UnityContainer.Resolve<IPromptShortCodePresenter>();
			// The presenter is attached to its own view before the prompt is shown.
			presenter.AccountAddToCrmView.Presenter = presenter;
			 var validationDialogService = m_UnityContainer.Resolve<IValidationDialogService>();
			 // CheckUniqueShortCode is the validator for each entered code; whatever the presenter
			 // returns decides whether AddNewAccount continues.
			 return presenter.PromptForShortCode(dialogService, CheckUniqueShortCode, validationDialogService);
		}
		private bool CheckUniqueShortCode(string shortCode)
		{
			// A code already held by an active account is rejected with an alert; only a null
			// lookup counts as free.
			var result = m_LookupService.GetSingleLookup<IAccountLookup>(string.Format(" ShortCode = '{0}' AND IsActive = true", EscapeQueryValue(shortCode)));
			if (result == null)
				return true;
			MessageBoxService.Alert(Resources.AddToCrmCaption, Resources.UnableToAddToCrmMessage, Resources.UnableToAddToCrmExplanation);
			return false;
		}
	}
}
