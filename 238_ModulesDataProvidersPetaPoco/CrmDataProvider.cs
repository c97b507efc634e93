/*
 * Forms the core of the CRM data provider: it holds the two injected collaborators that every
 * partial part of CrmDataProvider uses, and it saves accounts, reads an account's primary address
 * and creates or updates products. Each method opens its own database from m_DatabaseProvider and
 * works inside the scope returned by Enlist. Failures are logged and rethrown. Any ID generated
 * here is written back onto the object the caller passed in, and that same object is returned.
 */
using System;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProviders.Crm.PetaPoco.Models;
using Omu.ValueInjecter;
using ImpromptuInterface;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using PetaPoco;


namespace CYRETIX.Sequoia.DataProviders.Crm.PetaPoco
{
    public partial class CrmDataProvider : ICrmDataProvider
    {
        /// <summary>
        /// Creates the domain entity instances, such as ICrmProduct, that methods fill from
        /// database rows.
        /// </summary>
        readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Every method calls GetDatabase on this and disposes the result with using, so no
        /// connection is kept between calls.
        /// </summary>
        readonly IDatabaseProvider m_DatabaseProvider;


        public CrmDataProvider(IDomainEntitiesProvider domainEntitiesProvider, IDatabaseProvider databaseProvider)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_DatabaseProvider = databaseProvider;
        }


        /// <summary>
        /// Creates or modifies an account by inserting or updating it's values to the database.
        /// </summary>
        /// <param name="account">The account information to save</param>
        /// <returns>Recently saved account</returns>
        public IAccountData SaveAccount(IAccountData account)
        {
            Check.ObjectNotNull(account, "Crm Account");

            Logger.Trace(_ => _.Message("Saving a crm account"));

            // An empty AccountId means a new account. The generated ID is written onto the
            // caller's object before any database work, so it stays on that object even if the
            // save then fails.
            if (account.AccountId == Guid.Empty)
            {
                account.AccountId = GuidComb.NewComb();

                Logger.Trace(_ => _.Message("AccountId was empty. Generated a new id: ", account.AccountId));
            }

            try
            {
                using (var db = m_DatabaseProvider.GetDatabase())
                using (db.Enlist())
                {
                    var accountPoco = new SaveAccountPoco();
                    // InjectFrom copies every property of the account whose name and type match a
                    // property of SaveAccountPoco.
                    accountPoco.InjectFrom(account);

                    // Choosing between Update and Insert by primary-key existence makes this an
                    // upsert, so callers may also supply their own new IDs.
                    if (db.Exists<SaveAccountPoco>(account.AccountId))
                    {
                        Logger.Trace(_ =>
                            _.Message("Updating existing crm account with id:[{0}]", accountPoco.AccountId));
                        db.Update(accountPoco);
                    }
                    else
                    {
                        db.Insert(accountPoco);
                    }

                    // The addresses are saved with the same database instance, so they run inside
                    // the same Enlist scope as the account row.
                    SaveAccountAddresses(account, db);
                }
            }
            catch (Exception exception)
            {
                Logger.Error(_ => _.Message("Unexpected error while saving account").Exception(exception));
                throw;
            }

            return account;
        }


        /// <summary>
        /// Gets the address of type Primary for given account
        /// </summary>
        /// <param name="accountId">The Id of the Account to retrieve</param>
        /// <returns>An <see cref="IAccountAddressData"/> object representing the requested entity, or null if no match was found</returns>
        public IAccountAddressData GetMainAddress(Guid accountId)
        {
            Logger.Trace(x => x.Message("Looking for Primary Address for Account ID [{0}]", accountId));

            IAccountAddressData mainAccountAddressData = null;

            try
            {
                using (var db = m_DatabaseProvider.GetDatabase())
                using (db.Enlist())
                {
                    // SingleOrDefault throws if an account has more than one row marked
                    // IsPrimaryAddress, and returns null if it has none.
                    var mainAccountAddressPoco = db.SingleOrDefault<AccountAddressPoco>("WHERE [AccountID] = @0 AND [IsPrimaryAddress] = @1", accountId, true);

                    if (mainAccountAddressPoco == null)
                    {
                        Logger.Debug(x => x.Message("Primary Address for Account with ID [{0}] not found", accountId));
                    }
                    else
                    {
                        // ActLike comes from ImpromptuInterface and wraps the POCO in a proxy that
                        // implements IAccountAddressData, rather than copying its values.
                        mainAccountAddressData = mainAccountAddressPoco.ActLike<IAccountAddressData>();
                    }
                }
            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message("Error occurred when getting Primary Address for Account ID [{0}]", accountId).Exception(exception));

                throw;
            }

            return mainAccountAddressData;
        }

        public ICrmProduct CreateProduct(ICrmProduct crmProductToCreate)
        {
            Logger.Trace(x => x.Message("Creating new Product"));

            try
            {
                var newProduct = new ProductPoco();
                // InjectFrom copies the properties that match; the generated ProductId then
                // replaces any ID carried in by the input.
                newProduct.InjectFrom(crmProductToCreate);
                
                newProduct.ProductId = GuidComb.NewComb();

                using (var db = m_DatabaseProvider.GetDatabase())
                using (db.Enlist())
                {
                    Logger.Trace(x => x.Message("Inserting new Product with Product Code [{0}], ID [{1}] into database", newProduct.ProductCode, newProduct.ProductId));
                    db.Insert(newProduct);
                    ((IUniqueIdentifier)crmProductToCreate).Id = newProduct.ProductId;
                }
            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message("Exception occurred while creating new Product.").Exception(exception));

                throw;
            }

            return crmProductToCreate;
        }

        public ICrmProduct UpdateProduct(ICrmProduct crmProductToUpdate)
        {
            Logger.Trace(x => x.Message("Updating existing Product with Product Code [{0}]", crmProductToUpdate.ProductCode));

            try
            {
                using (var db = m_DatabaseProvider.GetDatabase())
                using (db.Enlist())
                {
                    // The stored row is loaded first, so any column that has no matching property
                    // on the input keeps its current value after InjectFrom.
                    var product = db.SingleOrDefault<ProductPoco>("WHERE [ProductID] = @0", ((IUniqueIdentifier)crmProductToUpdate).Id);

                    if (product == null)
                    {
                        // A missing product raises InvalidOperationException inside the try, so it
                        // is logged by the catch below and then rethrown.
                        throw new InvalidOperationException(
                            string.Format("Product with ID [{0}] does not exist.", ((IUniqueIdentifier)crmProductToUpdate).Id));
                    }

                    product.InjectFrom(crmProductToUpdate);
                    db.Update(product);
                }
            }
            catch (Exception exception)
            {
                Logger.Error(x => x.Message("Exception occurred while updating Product with Product Code [{0}]", crmProductToUpdate.ProductCode).Exception(exception));

                throw;
            }

            return crmProductToUpdate;
        }
    }
}
