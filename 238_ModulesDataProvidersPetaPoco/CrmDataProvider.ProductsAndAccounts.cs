/*
 * Handles product and account operations for CRM data. Product removal is soft: it clears
 * IsActive. Product look-ups and listings only ever return active rows. Matching rows are turned
 * into domain entities through m_DomainEntitiesProvider, and ValueInjecter copies same-named
 * properties across. Product listing works as keyset paging over [Crm].[ListProductView], taking a
 * caller-supplied filter and the last seen Key. The two account look-ups hand off to a shared
 * GetAccount overload, passing a SQL script name and a filter fragment.
 */
namespace CYRETIX.Sequoia.DataProviders.Crm.PetaPoco
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;

    using CYRETIX.Common.DataAccess.PetaPoco;
    using static CYRETIX.Common.Guard;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
    using CYRETIX.Sequoia.Common.Domain.Entities.Query;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.DataProviders.Crm.PetaPoco.Models;

    using Omu.ValueInjecter;

    using global::PetaPoco;

    public partial class CrmDataProvider : ICrmDataProvider
    {
        /// <summary>
        /// Marks a product inactive instead of removing its row. It returns true whenever no
        /// exception occurs, including when no product has that ID.
        /// </summary>
        public bool DeleteProduct(Guid crmProductId)
        {
            Logger.Trace(x => x.Message("Deleting Product ID [{0}]", crmProductId));

            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    // PetaPoco's SingleOrDefault returns null when there is no match and throws if
                    // more than one row matches.
                    var result = database.SingleOrDefault<ProductPoco>(
                        "WHERE [ProductID] = @0",
                        crmProductId);
                    if (result != null)
                    {
                        result.IsActive = false;
                        database.Update(result);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Exception occurred while deleting Product with ID [{0}]", crmProductId).Exception(ex));
                throw;
            }

            return true;
        }

        /// <summary>
        /// Finds the single active product that has this product code and customer. Passing a
        /// supplierId requires an exact supplier match, while null requires a product with no
        /// supplier at all. It returns null when nothing matches.
        /// </summary>
        public ICrmProduct GetProduct(string productCode, Guid customerId, Guid? supplierId)
        {
            Logger.Trace(x => x.Message("Looking for existing Product with Product Code [{0}], Customer ID [{1}], Supplier ID [{2}]", productCode, customerId, supplierId));

            ICrmProduct result = null;

            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    var sql = Sql.Builder.Append("SELECT * FROM [Crm].[Product] WHERE [ProductCode] = @0 AND [CustomerID] = @1 AND [IsActive] = @2", productCode, customerId, true);
                    if (supplierId.HasValue)
                    {
                        // PetaPoco numbers parameters separately in each Append and renumbers them
                        // when combining, so this @0 becomes the fourth parameter and binds
                        // supplierId.Value, not productCode.
                        sql.Append(" AND [SupplierID] = @0", supplierId.Value);
                    }
                    else
                    {
                        // SQL equality never matches NULL, so the no-supplier case needs IS NULL
                        // instead of a parameter.
                        sql.Append(" AND [SupplierID] Is Null");
                    }

                    var existingProduct = database.SingleOrDefault<ProductPoco>(sql);

                    if (existingProduct == null)
                    {
                        Logger.Debug(x => x.Message("No matching Product found"));
                    }
                    else
                    {
                        // The entity is created with the product's ID, and InjectFrom then copies
                        // every property whose name and type match from the POCO.
                        result = m_DomainEntitiesProvider.CreateSequoiaEntity<ICrmProduct>(existingProduct.ProductId);
                        result.InjectFrom(existingProduct);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Exception occurred while fetching existing Product with Product Code [{0}], Customer ID [{1}], Supplier ID [{2}]", productCode, customerId, supplierId).Exception(ex));
                throw;
            }

            return result;
        }

        /// <summary>
        /// Returns up to 1000 active products from [Crm].[ListProductView] that match the caller's
        /// filter, ordered by Key and starting after the given key. Giving the last Key of one
        /// batch returns the next batch.
        /// </summary>
        public IList<ICrmProductSummary> GetProductList(ISequoiaQuery sequoiaQuery, string key)
        {
            Logger.Debug(x => x.Message("Request to get Product List using where clause [{0}] and Key [{1}] received", sequoiaQuery.QueryValue, key));

            var result = new List<ICrmProductSummary>();

            try
            {
                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    // A leading "WHERE" is removed without regard to case: "where Customer = 'X'"
                    // becomes " Customer = 'X'". The result goes inside parentheses so that the
                    // ANDs added below apply to the whole filter, including any OR it contains.
                    var query = string.Format("SELECT TOP 1000 * FROM [Crm].[ListProductView] WHERE ({0})",
                        sequoiaQuery.QueryValue.StartsWith("WHERE", true, CultureInfo.InvariantCulture) ? sequoiaQuery.QueryValue.Substring(5) : sequoiaQuery.QueryValue);

                    var sql = Sql.Builder.Append(query);
                    sql.Append(" AND [IsActive] = @0", true);
                    // A null or empty key is replaced by a single space, so the first batch starts
                    // with the keys that sort after " ".
                    sql.Append(" AND [Key] > @0", string.IsNullOrEmpty(key) ? " " : key);
                    sql.Append(" ORDER BY [Key]");

                    var pagedResult = database.Fetch<ListProductViewPoco>(sql);

                    foreach (var productsPoco in pagedResult)
                    {
                        // Property names in the view differ from the entity's for the short codes,
                        // so after InjectFrom those five values are set by hand.
                        var newEntity = m_DomainEntitiesProvider.CreateSequoiaEntity<ICrmProductSummary>(productsPoco.ProductId);
                        newEntity.InjectFrom(productsPoco);
                        newEntity.CustomerShortCode = productsPoco.Customer;
                        newEntity.SupplierShortCode = productsPoco.Supplier;                        
                        newEntity.ValuationAdjustmentCode = productsPoco.ValuationAdjustment;
                        newEntity.ValuationMethodCode = productsPoco.ValuationMethod;
                        newEntity.VatRateCode = productsPoco.VatRate;
                        result.Add(newEntity);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Exception occurred while fetching Products using where clause [{0}] and Key [{1}]", sequoiaQuery.QueryValue, key).Exception(ex));
                throw;
            }

            return result;
        }

        public CYRETIX.Sequoia.DataProvider.Contracts.Model.IAccountData GetAccount(Guid accountId)
        {
            try
            {
                Logger.Trace(x => x.Message("Getting Account with ID [{0}]", accountId));

                // The guard sits inside the try, so anything it throws is logged and rethrown like
                // a query failure.
                Check.GuidNotEmpty(accountId, "accountId");
                
                // Looks the account up by ID whatever its IsActive value, while the short-code
                // lookup below adds IsActive = true.
                return GetAccount("Account.sql", "ACC.AccountID = @0", accountId);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Error occurred while getting an Account by ID [{0}]", accountId).Exception(ex));

                throw;
            }
        }

        public CYRETIX.Sequoia.DataProvider.Contracts.Model.IAccountData GetAccountByShortCode(string shortCode)
        {
            try
            {
                Logger.Trace(x => x.Message("Getting Account with ShortCode [{0}]", shortCode));                

                return GetAccount("Account.sql", "ACC.ShortCode = @0 AND ACC.IsActive = @1", shortCode, true);                    
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Error occurred when getting an Account by ShortCode [{0}]", shortCode).Exception(ex));

                throw;
            }
        }
    }
}
