/*
 * Drives a modal dialog for creating or editing a customs account relationship between a current
 * account and five parties: exporter, importer, customer, seller and buyer. Create or Open wraps
 * an entity in a dialog view object. Setup then loads the valuation and nature-of-transaction
 * choices, binds the view and builds one party presenter per role. On accept, the view's own
 * checks run first, followed by commit-level domain validation on a separate copy and a rule that
 * the current account must fill at least one party role. Only when both pass is the wrapped entity
 * updated and the host's accept command run, after which GetDialogOutput hands back the entity and
 * its dirty flag.
 */
using System;
using System.Linq;
using CYRETIX.Sequoia.Client.Customs.CDS.Crm.ClientRelationships.MainPageEditor;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.PartySummary;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using Microsoft.Practices.Composite.Regions;
using Omu.ValueInjecter;
using System.Collections.Generic;  
using CYRETIX.Sequoia.Controls.WinForms.PartySummaryControl;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.ClientRelationships.DialogEditor
{
    public class AccountRelationshipDialogPresenter : IAccountRelationshipDialogPresenter, IModalDialogPresenter
    {
        /// <summary>
        /// Obtained once in the constructor from the service client factory. Setup uses it to fetch
        /// the valuation methods and natures of transaction each time a relationship is created or
        /// opened.
        /// </summary>
        public ICdsDeclarationServiceClient CdsDeclarationServiceClient { get; private set; }
        
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IValidationDialogService m_ValidationDialogService;
        
        /// <summary>
        /// Set by Create or Open and read by the lookup handlers, Setup, validation and
        /// GetDialogOutput, so one of those two methods must run before the dialog is used.
        /// </summary>
        private AccountRelationshipDialogViewObject m_ViewObject;

        private readonly IPartySummaryPresenterFactory m_PartyPresenterFactory;
        private readonly ICrmAccountLookupManager m_AccountLookupManager;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly ILookupHandler m_LookupHandler;
        private readonly IAccountRelationshipDialogView m_View;

        #region ICommand Implementation
        public ICommand LookupDeliveryTermCommand { get; private set; }
        public ICommand LookupDeliveryTermUnLocodeCommand { get; private set; }
        #endregion

        #region IModalDialogPresenter Properties
        public object View
        {
            get { return m_View; }
        }

        public IRegionManager RegionManager { get; set; }

        /// <summary>
        /// AcceptCommand and CancelCommand are supplied from outside, and the accept and cancel
        /// handlers call them without a null check, so the host must assign both before either
        /// handler can run.
        /// </summary>
        public ICommand AcceptCommand { get; set; }
        public ICommand CancelCommand { get; set; }

        public ICommand AcceptChangesCommand { get; set; }
        public ICommand CancelChangesCommand { get; set; }
        #endregion

        public AccountRelationshipDialogPresenter(IAccountRelationshipDialogView view, IDomainEntitiesProvider domainEntitiesProvider, 
            IServiceClientFactory serviceClientFactory, IValidationDialogService validationDialogService, 
            ISequoiaEntityLookupService lookupService, ILookupHandler lookupHandler, IDelegateCommandFactory delegateCommandFactory,
            IPartySummaryPresenterFactory partyPresenterFactory, ICrmAccountLookupManager accountLookupManager)
        {
            m_PartyPresenterFactory = partyPresenterFactory;
            
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_DelegateCommandFactory = delegateCommandFactory;
            m_ValidationDialogService = validationDialogService;
            m_LookupService = lookupService;
            m_LookupHandler = lookupHandler;

            m_AccountLookupManager = accountLookupManager;

            CdsDeclarationServiceClient = serviceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>();
            
            m_View = view;
            
            // Needs m_DelegateCommandFactory, which is assigned above. The commands exist before
            // the view receives this presenter.
            CreateCommands();
            
            m_View.SetPresenter(this);
        }
        
        private void CreateCommands()
        {
            LookupDeliveryTermCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(LookupDeliveryTermCommandHandler);
            LookupDeliveryTermUnLocodeCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(LookupDeliveryTermUnLocodeCommandHandler);
            
            AcceptChangesCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(AcceptChangesCommandHandler);
            CancelChangesCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(CancelChangesCommandHandler);
        }

        private void LookupDeliveryTermUnLocodeCommandHandler(object obj)
        {
            // The command parameter is read with 'as string', so a non-string parameter reaches
            // the lookup handler as null.
            m_LookupHandler.HandleLookup<IUnLocationLookup>(obj as string, m_ViewObject, "DeliveryTermsLocode", "Code", null, "Delivery Terms");
        }

        private void LookupDeliveryTermCommandHandler(object obj)
        {
            // Same pattern as the UN/LOCODE lookup above, targeting the DeliveryTerms property of
            // the view object.
            m_LookupHandler.HandleLookup<ICdsDeliveryTermLookup>(obj as string, m_ViewObject, "DeliveryTerms", "Code", null, null);
        }

        #region IModalDialogPresenter Implementation
        public object GetDialogOutput()
        {
            // Returns null until the user has accepted, which covers cancelling. m_UserAccepted is
            // set only after both validation steps pass.
            if (!m_UserAccepted)
            {
                return null;
            }

            return new CdsClientRelationshipsDialogOutputArgs
                       {
                           CdsAccountRelationship = m_ViewObject.WrappedEntity,
                           IsDirty = m_ViewObject.IsDirty
                       };
        }
        #endregion

        /// <summary>
        /// Starts a new relationship in which every one of the five party slots gets a fresh
        /// account lookup before the entity is wrapped. IsDirty starts true, so the output counts
        /// as changed even if the user edits nothing.
        /// </summary>
        public void Create(IEntityIdentifier currentAccountIdentifier)
        {
            m_CurrentAccountIdentifier = currentAccountIdentifier;

            var accountRelationship = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsAccountRelationship>();
            accountRelationship.Exporter = m_DomainEntitiesProvider.CreateSequoiaEntity<IAccountLookup>();
            accountRelationship.Importer = m_DomainEntitiesProvider.CreateSequoiaEntity<IAccountLookup>();
            accountRelationship.Customer = m_DomainEntitiesProvider.CreateSequoiaEntity<IAccountLookup>();
            accountRelationship.Buyer = m_DomainEntitiesProvider.CreateSequoiaEntity<IAccountLookup>();
            accountRelationship.Seller = m_DomainEntitiesProvider.CreateSequoiaEntity<IAccountLookup>();
            
            m_ViewObject = new AccountRelationshipDialogViewObject(accountRelationship);
            m_ViewObject.IsDirty = true;

            Setup();
        }

        private IEntityIdentifier m_CurrentAccountIdentifier;
        /// <summary>
        /// Edits the given relationship: only a missing Seller or Buyer is replaced with a fresh
        /// account lookup. IsDirty starts false, so the output reports no change unless editing
        /// marks it dirty.
        /// </summary>
        public void Open(IEntityIdentifier currentAccountIdentifier, ICdsAccountRelationship relationship)
        {
            m_CurrentAccountIdentifier = currentAccountIdentifier;
            if(relationship.Seller == null)
            {
                relationship.Seller = m_DomainEntitiesProvider.CreateSequoiaEntity<IAccountLookup>();
            }

            if (relationship.Buyer == null)
            {
                relationship.Buyer = m_DomainEntitiesProvider.CreateSequoiaEntity<IAccountLookup>();
            }

            m_ViewObject = new AccountRelationshipDialogViewObject(relationship);
            m_ViewObject.IsDirty = false;

            Setup();
        }

        private void Setup()
        {
            // The choice lists are given to the view object before the view is bound to it.
            m_ViewObject.SetupValuationMethods(CdsDeclarationServiceClient.GetValuationMethods());
            m_ViewObject.SetupAvailableNatureOfTransactions(CdsDeclarationServiceClient.GetNatureOfTransactions());
            
            m_View.SetBindingSource(m_ViewObject);
            SetupParties();
        }

        #region Parties

        /// <summary>
        /// Each of the five roles gets its own CRM party presenter over the matching party view
        /// object, and all of them share the account lookup manager's single LookupAccountCommand.
        /// The text passed to SetPartyType is the role caption, and each presenter's view is placed
        /// in its own slot on the dialog view.
        /// </summary>
        private void SetupParties()
        {
            var exporterVM = m_PartyPresenterFactory.CreateCrmPartyPresenter(m_ViewObject.Exporter, true);
            exporterVM.LookupAccountCommand = m_AccountLookupManager.LookupAccountCommand;
            exporterVM.SetPartyType("Consignor / Exporter");

            m_View.SetExporterControl(exporterVM.View);

            var importerVM = m_PartyPresenterFactory.CreateCrmPartyPresenter(m_ViewObject.Importer, true);
            importerVM.LookupAccountCommand = m_AccountLookupManager.LookupAccountCommand;
            importerVM.SetPartyType("Consignee / Importer");

            m_View.SetImporterControl(importerVM.View);

            var customerVM = m_PartyPresenterFactory.CreateCrmPartyPresenter(m_ViewObject.Customer, true);
            customerVM.LookupAccountCommand = m_AccountLookupManager.LookupAccountCommand;
            customerVM.SetPartyType("Customer");

            m_View.SetCustomerControl(customerVM.View);

            var sellerVM = m_PartyPresenterFactory.CreateCrmPartyPresenter(m_ViewObject.Seller, true);
            sellerVM.LookupAccountCommand = m_AccountLookupManager.LookupAccountCommand;
            sellerVM.SetPartyType("Seller");

            m_View.SetSellerControl(sellerVM.View);

            var buyerVM = m_PartyPresenterFactory.CreateCrmPartyPresenter(m_ViewObject.Buyer, true);
            buyerVM.LookupAccountCommand = m_AccountLookupManager.LookupAccountCommand;
            buyerVM.SetPartyType("Buyer");

            m_View.SetBuyerControl(buyerVM.View);
        }

        #endregion
        
        #region View Commands
            
        #region AccpetChanges
        
        /// <summary>
        /// Delegates to the host-supplied CancelCommand. m_UserAccepted stays false, so
        /// GetDialogOutput returns null.
        /// </summary>
        private void CancelChangesCommandHandler(object obj)
        {
            CancelCommand.Execute(obj);
        }
        
        /// <summary>
        /// The view's own check runs first, then domain validation. The flag is set and the wrapped
        /// entity updated from the view object only once both succeed, so a rejected accept leaves
        /// WrappedEntity as it was.
        /// </summary>
        private void AcceptChangesCommandHandler(object obj)
        {
            if (!m_View.Validate())
            {
                return;
            }

            if (!ValidateInput())
            {
                return;
            }
            
            m_UserAccepted = true;
            m_ViewObject.UpdateWrappedEntity();
            AcceptCommand.Execute(obj);
        }

        private bool m_UserAccepted;
        private readonly IDelegateCommandFactory m_DelegateCommandFactory;

        private bool ValidateInput()
        {
            var validationResults = Validate();

            // All failures go to CheckAndNotify at once, and its boolean decides whether accept
            // proceeds.
            var ok = m_ValidationDialogService.CheckAndNotify(validationResults);
            return ok;
        }

        /// <summary>
        /// Validates the relationship as it would be committed, up to Error level. The extra party
        /// rule appends to the same list, and every error becomes a CustomRule failure carrying
        /// only its message.
        /// </summary>
        private IEnumerable<IFailedValidationResult> Validate()
        {
                var validationContext = new ValidationContext
                    {
                       
                        ValidationMode = ValidationMode.UpToSpecifiedLevel,
                        ValidationLevel = ValidationLevel.Error,
                        ValidationType = ValidationType.Commit
                    };

                // Validation runs against a fresh copy rather than WrappedEntity, so nothing
                // reaches the wrapped entity until accept succeeds.
                var cdsDeclaration = GetClonedCdsAccountRelationship();

                var validationErrors = cdsDeclaration.Validate(validationContext).ToList();

                ValidateAccountRelationship(cdsDeclaration, validationErrors);

                return validationErrors.Select(validationError => new FailedValidationResult
                    {
                        ErrorMessage = validationError.ErrorMessage,
                        ErrorType = FailedValidationType.CustomRule
                    }).Cast<IFailedValidationResult>().ToList();
            
        }

        /// <summary>
        /// ValueInjecter's InjectFrom copies the view object's same-named, same-typed properties
        /// onto a new entity. ValuationIndicator is then set explicitly from the view object's
        /// ValuationIndicators.
        /// </summary>
        private ICdsAccountRelationship GetClonedCdsAccountRelationship()
        {
            var clonedCdsAccountRelationship = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsAccountRelationship>();
            clonedCdsAccountRelationship.InjectFrom(m_ViewObject);
            clonedCdsAccountRelationship.ValuationIndicator = m_ViewObject.ValuationIndicators;

            // A party is copied only when its AccountId holds a non-empty Guid. For example, an
            // exporter whose AccountId is null falls back to Guid.Empty and becomes null on the
            // copy, so unfilled roles count as absent during validation.
            clonedCdsAccountRelationship.Exporter = (m_ViewObject.Exporter?.AccountId ?? Guid.Empty) != Guid.Empty ? CloneAccountLookup(m_ViewObject.Exporter) : null; 
            clonedCdsAccountRelationship.Importer = (m_ViewObject.Importer?.AccountId ?? Guid.Empty) != Guid.Empty ? CloneAccountLookup(m_ViewObject.Importer) : null;
            clonedCdsAccountRelationship.Customer = (m_ViewObject.Customer?.AccountId ?? Guid.Empty) != Guid.Empty ? CloneAccountLookup(m_ViewObject.Customer) : null;
            clonedCdsAccountRelationship.Seller = (m_ViewObject.Seller?.AccountId ?? Guid.Empty) != Guid.Empty ? CloneAccountLookup(m_ViewObject.Seller) : null;
            clonedCdsAccountRelationship.Buyer = (m_ViewObject.Buyer?.AccountId ?? Guid.Empty) != Guid.Empty ? CloneAccountLookup(m_ViewObject.Buyer) : null;
            return clonedCdsAccountRelationship;
        }

        private IAccountLookup CloneAccountLookup(AccountViewObject partyViewObject)
        {
            var clonedAccountEntity = m_DomainEntitiesProvider.CreateSequoiaEntity<IAccountLookup>();
            // Id comes from AccountId, or Guid.Empty when that is null, and is assigned before
            // InjectFrom copies the other matching properties.
            clonedAccountEntity.Id = partyViewObject.AccountId ?? Guid.Empty;

            clonedAccountEntity.InjectFrom(partyViewObject);

             
            return clonedAccountEntity;
        }

        /// <summary>
        /// Adds one error unless the current account's Id equals the Id of some non-null party. For
        /// example, with current account X and Seller.Id equal to X, the method returns at the
        /// seller check and adds nothing. Relies on m_CurrentAccountIdentifier having been set by
        /// Create or Open.
        /// </summary>
        private void ValidateAccountRelationship(ICdsAccountRelationship accountRelationship, IList<IValidationError> validationErrors)
        {
            if (accountRelationship.Buyer != null && accountRelationship.Buyer.Id == m_CurrentAccountIdentifier.Id)
                return;

            if (accountRelationship.Seller != null && accountRelationship.Seller.Id == m_CurrentAccountIdentifier.Id)
                return;

            if (accountRelationship.Customer != null && accountRelationship.Customer.Id == m_CurrentAccountIdentifier.Id)
                return;

            if (accountRelationship.Exporter != null && accountRelationship.Exporter.Id == m_CurrentAccountIdentifier.Id)
                return;

            if (accountRelationship.Importer != null && accountRelationship.Importer.Id == m_CurrentAccountIdentifier.Id)
                return;

            // Only when no role matches is the current account looked up by Id, and its Name is
            // used in the message.
            var account = m_LookupService.GetSingleLookup<IAccountLookup>(string.Format("Id = '{0}'", m_CurrentAccountIdentifier.Id));
            var validationMessage = string.Format("{0} must be entered as a party in the relationship", account.Name);

            validationErrors.Add(new ValidationError(ValidationLevel.Error, validationMessage, string.Empty));
        }

        #endregion


        #endregion

        public void HostClosing(ref bool cancel)
        {
        }

        public void HostClosed()
        {
        }

        
    }
}
