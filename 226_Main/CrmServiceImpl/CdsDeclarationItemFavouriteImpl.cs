namespace CYRETIX.Sequoia.CrmService.CrmServiceImpl
{
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel;

    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common.Domain.Enum;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.Crm;
    using Sequoia.Common.Domain.Entities.Crm;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using Sequoia.Common.Domain.Validation;
    using Sequoia.Common.Domain.Validation.OnDemand;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;
    using CYRETIX.Sequoia.CrmService.Model;
    using CYRETIX.Sequoia.Server.Client.CrmService;
    using CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts;

    /// <summary>
    /// The cds declaration item favourite impl.
    /// </summary>
    public class CdsDeclarationItemFavouriteImpl
    {
        #region Readonly Fields

        /// <summary>
        /// The m_ crm data provider.
        /// </summary>
        private readonly ICrmDataProvider m_CrmDataProvider;

        /// <summary>
        /// The m_ domain entities provider.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// The m_ existing item favourites.
        /// </summary>
        private readonly IDictionary<int, ICdsDeclarationItemFavourite> m_ExistingItemFavourites = new Dictionary<int, ICdsDeclarationItemFavourite>();

        /// <summary>
        /// The m_ item favourites stored for the associated account.
        /// </summary>
        private readonly List<ICdsDeclarationItemFavourite> m_AccountItemFavourites = new List<ICdsDeclarationItemFavourite>();

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// The cds declaration item favourite impl.
        /// </summary>
        /// <param name="domainEntitiesProvider">
        /// The domain entities provider.
        /// </param>
        /// <param name="crmDataProvider">
        /// The crm data provider.
        /// </param>
        public CdsDeclarationItemFavouriteImpl(IDomainEntitiesProvider domainEntitiesProvider, ICrmDataProvider crmDataProvider)
        {
            this.m_DomainEntitiesProvider = domainEntitiesProvider;
            this.m_CrmDataProvider = crmDataProvider;
        }
        #endregion

        #region Public methods and operators

        /// <summary>
        /// The save item favourite.
        /// </summary>
        /// <param name="items">
        /// The items.
        /// </param>
        /// <param name="accountIdentifier">
        /// The account identifier.
        /// </param>
        public void SaveItemFavourite(List<SaveCdsDeclarationItemFavouriteContext> items, IEntityIdentifier accountIdentifier)
        {
            // AddOrUpdate > Insert if no hash results found, Update given hash result found
            // - Cache hash results of all existing favourites
            // - Process Deleted items
            // - Process Modified items
            //      + Item id exists: Lookup Id hash from cache and replace data
            //      + Item id new: generate hash add new data to cache
            // - Validate items

            this.m_AssociatedAccount = accountIdentifier;

            Logger.Debug(x => x.Message("Getting list of existing Item Favourites to compare"));
            IList<ICdsDeclarationItemFavouriteData> existingItemFavouriteData = this.m_CrmDataProvider.GetCdsDeclarationItemFavourites(accountIdentifier.Id);
            foreach (var itemFavouriteData in existingItemFavouriteData)
            {
                this.m_AccountItemFavourites.Add(itemFavouriteData.ToDomain(this.m_DomainEntitiesProvider));
            }

            Logger.Debug(x => x.Message("About to delete Item Favourites"));
            var deletedItems = items.Where(x => x.SaveContext == SaveContextEnum.Delete)
                .Select(x => x.ItemFavourite)
                .Where(this.IsAccountItemFavourite)
                .ToList();
            this.ProcessDeletes(deletedItems);

            foreach (var itemFavourite in this.m_AccountItemFavourites.Where(x => !deletedItems.Any(d => d.Id == x.Id)))
            {
                var hash = itemFavourite.GenerateHash();
                if (!this.m_ExistingItemFavourites.ContainsKey(hash))
                {
                    this.m_ExistingItemFavourites.Add(hash, itemFavourite);
                }
            }

            this.ProcessUpserts(items.Where(x => x.SaveContext == SaveContextEnum.Update).Select(x => x.ItemFavourite), SaveContextEnum.Update);
            this.ProcessUpserts(items.Where(x => x.SaveContext == SaveContextEnum.Add).Select(x => x.ItemFavourite), SaveContextEnum.Add);
        }
        #endregion

        #region Methods

        /// <summary>
        /// The process deletes.
        /// </summary>
        /// <param name="items">
        /// The items.
        /// </param>
        private void ProcessDeletes(IEnumerable<ICdsDeclarationItemFavourite> items)
        {
            Logger.Debug(x => x.Message("Invoking Data Provider to delete Item Favourites"));
            this.m_CrmDataProvider.DeleteCdsDeclarationItemFavourites(items.Select(x => x.Id).ToList());
        }

        /// <summary>
        /// The process upserts.
        /// </summary>
        /// <param name="items">
        /// The items.
        /// </param>
        /// <param name="saveAction">
        /// The save action.
        /// </param>
        private void ProcessUpserts(IEnumerable<ICdsDeclarationItemFavourite> items, SaveContextEnum saveAction)
        {
            foreach (ICdsDeclarationItemFavourite item in items)
            {
                Logger.Debug(x => x.Message("Processing Item Favourites"));
                var itemHash = this.ValidateItem(item);

                switch (saveAction)
                {
                    case SaveContextEnum.Add:
                        this.DoAdd(item, itemHash);
                        break;
                    case SaveContextEnum.Update:
                        this.DoUpdate(item, itemHash);
                        break;
                }
            }
        }

        /// <summary>
        /// The do update.
        /// </summary>
        /// <param name="updatedItem">
        /// The updated item.
        /// </param>
        /// <param name="updatedItemHash">
        /// The updated item hash.
        /// </param>
        private void DoUpdate(ICdsDeclarationItemFavourite updatedItem, int updatedItemHash)
        {
            if (!this.IsAccountItemFavourite(updatedItem))
            {
                Logger.Warn(x => x.Message("Item does not exist for Account Id [{0}]", this.m_AssociatedAccount.Id));

                throw new FaultException<CdsItemFavouriteValidationFault>(
                        new CdsItemFavouriteValidationFault
                        { ValidationErrors = new List<string> { "CDS item favourite does not exist." } },
                        "CDS item favourite does not exist.");
            }

            var key = this.m_ExistingItemFavourites.FirstOrDefault(x => x.Value.Id == updatedItem.Id).Key;

            Logger.Debug(x => x.Message("Invoking data provider to Update CDS Declaration Item Favourites for Account ID: [{0}]", this.m_AssociatedAccount.Id));
            this.m_CrmDataProvider.UpdateCdsDeclarationItemFavourite(updatedItem.ToData());

            if (this.m_ExistingItemFavourites.ContainsKey(key))
            {
                this.m_ExistingItemFavourites.Remove(key);
            }

            Logger.Debug(x => x.Message("Adding newly updated Item Favourite [{0}] to list of existing items.", updatedItem.Id));
            this.m_ExistingItemFavourites.Add(updatedItemHash, updatedItem);
        }

        /// <summary>
        /// The do add.
        /// </summary>
        /// <param name="item">
        /// The item.
        /// </param>
        /// <param name="newItemHash">
        /// The new item hash.
        /// </param>
        private void DoAdd(ICdsDeclarationItemFavourite item, int newItemHash)
        {
            Logger.Debug(x => x.Message("Invoking data provider to Create CDS Declaration Item Favourites for Account ID: [{0}]", this.m_AssociatedAccount.Id));
            this.m_CrmDataProvider.CreateCdsDeclarationItemFavourite(item.ToData());

            Logger.Debug(x => x.Message("Adding newly created Item Favourite [{0}] to list of existing items.", item.Id));
            this.m_ExistingItemFavourites.Add(newItemHash, item);
        }

        /// <summary>
        /// The validate item.
        /// </summary>
        /// <param name="item">
        /// The item.
        /// </param>
        /// <returns>
        /// The <see cref="int"/>.
        /// </returns>
        private int ValidateItem(ICdsDeclarationItemFavourite item)
        {
            var itemHash = item.GenerateHash();
            if (this.m_ExistingItemFavourites.ContainsKey(itemHash))
            {
                Logger.Warn(x => x.Message("Item already exists for Account Id [{0}]", this.m_AssociatedAccount.Id));

                throw new FaultException<CdsItemFavouriteValidationFault>(
                        new CdsItemFavouriteValidationFault
                        { ValidationErrors = new List<string> { "CDS item favourite already exists." } },
                        "CDS item favourite already exists.");
            }

            var validationResults = this.DomainValidationItemFavourite(item);
            if (validationResults.Any())
            {
                Logger.Debug(x => x.Message("Validation errors occurred on Account Id: [{0}]", this.m_AssociatedAccount.Id));

                throw new FaultException<CdsItemFavouriteValidationFault>(
                    new CdsItemFavouriteValidationFault { ValidationErrors = validationResults.ToList() },
                    "Item failed domain validation");
            }

            return itemHash;
        }

        /// <summary>
        /// The domain validation item favourite.
        /// </summary>
        /// <param name="itemFavourite">
        /// The item favourite.
        /// </param>
        /// <returns>
        /// The <see cref="IList"/>.
        /// </returns>
        private IList<string> DomainValidationItemFavourite(ICdsDeclarationItemFavourite itemFavourite)
        {
            var context = new ValidationContext
            {
                ValidationLevel = ValidationLevel.Error,
                ValidationMode = ValidationMode.UpToSpecifiedLevel,
                ValidationType = ValidationType.Commit
            };

            // Perform domain validation
            return itemFavourite.Validate(context).ToArray().Select(validationResult => validationResult.ErrorMessage).ToList();
        }

        /// <summary>
        /// Determines whether the item favourite is stored for the associated account.
        /// </summary>
        /// <param name="item">
        /// The item.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        private bool IsAccountItemFavourite(ICdsDeclarationItemFavourite item)
        {
            return item != null && this.m_AccountItemFavourites.Any(x => x.Id == item.Id);
        }
        #endregion

        #region Static Fields

        /// <summary>
        /// The logger.
        /// </summary>
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region Fields

        /// <summary>
        /// The m_ associated account.
        /// </summary>
        private IEntityIdentifier m_AssociatedAccount;

        #endregion
    }
}
