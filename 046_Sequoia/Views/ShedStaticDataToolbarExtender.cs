/*
 * Adds an "add to CRM" action to a static data list, both as a toolbar button and as a context
 * menu item sharing one command. When run with a Shed selected, it looks for an active account
 * with the same name and, if one exists, asks the user whether to continue. It then prompts for a
 * short code that no active account already uses, builds an active supplier account whose single
 * primary address is copied from the shed, and sends it to the CRM service. ExtendToolbar must be
 * called before the command runs, because the handler reads the current item from the presenter
 * stored there.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Core.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.AccountEditControl;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Toolbar;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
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
using CYRETIX.Sequoia.Client.Interface.Enums;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;

namespace CYRETIX.Sequoia.Client.Core.Views  
{
    /// <summary>
    /// Static data toolbar extender to implement add to crm functionality
    /// </summary>
    public class ShedStaticDataToolbarExtender<TEntity> : IStaticDataToolbarExtender<TEntity>
        where TEntity : Entity
    {
        private readonly IUnityContainer m_UnityContainer;
        private readonly ICrmServiceClient m_CrmServiceClient;
        private readonly IDelegateCommandFactory m_DelegateCommandFactory;
        private readonly IUserInfoService m_UserInfoService;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Used both for the duplicate-name check and for the unique short code check.
        /// </summary>
        private readonly ISequoiaEntityLookupService m_LookupService;

        public ICommand AddToCrmCommand { get; private set; }

        private IStaticDataListPresenter<TEntity> m_Presenter;
        private IMessageBoxService m_MessageBoxService;

        /// <summary>
        /// Resolved lazily on first use and then cached.
        /// </summary>
        private IMessageBoxService MessageBoxService
        {
            get
            {
                return m_MessageBoxService ??
                       (m_MessageBoxService = m_UnityContainer.Resolve<IMessageBoxService>());
            }
        }

        public ShedStaticDataToolbarExtender(IUnityContainer unityContainer, 
                                               ICrmServiceClient crmServiceClient,
                                               IDelegateCommandFactory delegateCommandFactory,
                                               IUserInfoService userInfoService,
                                               IDomainEntitiesProvider domainEntitiesProvider,
                                               ISequoiaEntityLookupService lookupService)
    
        {
            m_UnityContainer = unityContainer;
            m_CrmServiceClient = crmServiceClient;
            m_DelegateCommandFactory = delegateCommandFactory;
            m_UserInfoService = userInfoService;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_LookupService = lookupService;
            // The command is created here so it already exists when ExtendToolbar attaches it to
            // the view and the menu.
            CreateCommands(); 
        }

        public void ExtendToolbar(IStaticDataListView<TEntity> view, IStaticDataListPresenter<TEntity> presenter, IGridPresenter listPresenter)
        {
            // Stored for the command handler, which reads the selected item from it.
            m_Presenter = presenter;
            view.AddToolbarButton(Resources.AddToCrmCaption, Resources.actionForward, AddToCrmCommand);
            listPresenter.AddContextMenuItem(Resources.AddToCrmCaption, null, 99f, AddToCrmCommand);
        }

        private void CreateCommands()
        {
            AddToCrmCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(AddToCrmCommandHandler, "action://crm/accountEditor/createAmendRecord"); 
        }

        private void AddToCrmCommandHandler(object obj)
        {
            var shed = m_Presenter.GetCurrentItem as Shed;

            // With no selection, or a selected item that is not a Shed, the command does nothing.
            if (shed == null) return;

            // If no active account has this name, the account is created without asking; otherwise
            // it is created only when the user answers Yes.
            if (!IsDuplicateAccountName(shed.Name))
            {
                AddNewAccount(shed);
            }
            else
            {
                var result = MessageBoxService.PromptQuestion(Resources.AddNewAccountFromStaticDataCaption,
                                                              Resources.AddPotentialDuplicateAccountFromStaticDataMessage,
                                                              string.Format(Resources.AddPotentialDuplicateAccountExplanation, shed.Name),
                                                              false);
                if (result== PromptQuestionResult.Yes)
                {
                    AddNewAccount(shed);
                }
            }
        }

        private bool IsDuplicateAccountName(string name)
        {
            // Quotes are doubled so the name stays inside the literal, e.g. O'Neil becomes " Name
            // = 'O''Neil' AND IsActive = true".
            string filterExpression = string.Format(" Name = '{0}' AND IsActive = true", EscapeFilterValue(name));
            var accounts = m_LookupService.Lookup(typeof(IAccountLookup), new SequoiaQuery(filterExpression));
            // A null result and an empty result both count as no duplicate.
            if (accounts == null || accounts.Any() == false)
            {
                return false;
            }

            return true;
        }

        private void AddNewAccount(Shed shed)
        {
            string shortCode = GetShortCode();
            // A null, empty or whitespace-only short code stops here, so no account is created.
            if (string.IsNullOrEmpty(shortCode)|| shortCode.Trim().Length == 0)
            { 
                return;
            }

            m_CrmServiceClient.CreateAccount(GetNewAccount(shed, shortCode));
        }

        private IAccount GetNewAccount(Shed shed, string shortCode)
        {
            var newAccount = m_DomainEntitiesProvider.CreateSequoiaEntity<IAccount>();
            // The account takes the current user's site and is marked as an active, reusable
            // supplier.
            newAccount.SiteId = m_UserInfoService.SiteId;
            newAccount.Name = shed.Name;
            newAccount.ShortCode = shortCode;
            newAccount.IsActive = true;
            newAccount.IsSupplier = true;
            newAccount.IsSingleUse = false;

            var newAddress = m_DomainEntitiesProvider.CreateSequoiaEntity<IAccountAddress>();
            newAddress.Parent = newAccount;
            newAddress.Description = string.Format(Resources.AddressCreatedFromXDescription, "Shed");
            newAddress.CountryCode = shed.Country.IsoCode;
            newAddress.Street1 = shed.Street1;
            newAddress.Street2 = shed.Street2;
            newAddress.Street3 = shed.Street3;
            newAddress.City = shed.City;
            newAddress.State = shed.State;
            newAddress.PostCode = shed.PostCode;
            newAddress.Telephone = shed.Telephone;
            newAddress.Fax = shed.Fax;
            // The copied address is the primary address, with every role flag set to false.
            newAddress.IsPrimaryAddress = true;
            newAddress.IsAirWaybill = false;
            newAddress.IsInvoice = false;
            newAddress.IsWarehouse = false;
            newAddress.IsConsignee = false;
            newAddress.IsShipper = false;
            newAddress.IsDelivery = false;
            newAddress.IsCustomer = false;
            newAddress.IsAirlineMessaging = false;
            newAddress.IsOceanDocumentation = false;

            // The account ends up holding exactly one address.
            newAccount.Addresses = new List<IAccountAddress> { newAddress };

            return newAccount;
        }

        private string GetShortCode()
        {
            var modalDialogService = m_UnityContainer.Resolve<IModalDialogService>();
            var shortCodeView = m_UnityContainer.Resolve<IPromptShortCodePresenter>();
            // Connects the presenter to its own view before the prompt is shown.
            shortCodeView.AccountAddToCrmView.Presenter = shortCodeView;
            var validationDialogService = m_UnityContainer.Resolve<IValidationDialogService>();
            // CheckUniqueShortCode is handed to the prompt as the check applied to the entered
            // code.
            return shortCodeView.PromptForShortCode(modalDialogService, CheckUniqueShortCode,
                                                    validationDialogService);
        }

        private bool CheckUniqueShortCode(string shortCode)
        {
            // No active account with this code yields null and passes; any match shows an alert
            // and fails, e.g. AB'C is queried as 'AB''C'.
            if (m_LookupService.GetSingleLookup<IAccountLookup>(string.Format(" ShortCode = '{0}' AND IsActive = true", EscapeFilterValue(shortCode))) == null)    
            {
                return true;
            }
            
            MessageBoxService.Alert(Resources.AddToCrmCaption, Resources.UnableToAddToCrmMessage, Resources.UnableToAddToCrmExplanation);
            return false;
        }

        private static string EscapeFilterValue(string value)
        {
            // Null passes through unchanged; each single quote is doubled so the value cannot end
            // the quoted literal early.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
