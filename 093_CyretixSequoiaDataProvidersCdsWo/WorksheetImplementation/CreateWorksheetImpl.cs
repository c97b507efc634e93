/*
 * Saves a new worksheet: the header record first, then one record per row, all inside one database
 * enlistment. CreateWorksheet opens the database and enlists it, then DoCreateWorksheet builds the
 * header poco with a freshly generated key and inserts it. InsertRows then walks the rows. Unless
 * the header says to ignore the product catalogue, each row with a product code is filled in from
 * a customer-scoped product lookup. Each row is then stamped with the new header key, mapped to a
 * poco and inserted. The caller's row objects are changed in place. Any failure is logged with the
 * worksheet reference and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.DataProvider;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.CdsWorksheet.PetaPoco.MapperFactory;
using CYRETIX.Sequoia.DataProviders.CdsWorksheet.PetaPoco.Poco;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CdsWorksheet.PetaPoco.WorksheetImplementation
{
    public class CreateWorksheetImpl
	{
	    private readonly IDatabaseProvider m_DatabaseProvider;
	    private readonly IMapperFactory m_MapperFactory;
	    /// <summary>
	    /// One logger shared by all instances, named after the declaring type found by reflection.
	    /// </summary>
	    private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
	    /// <summary>
	    /// Text placed directly in front of the product code inside the quoted Code clause of the
	    /// product query.
	    /// </summary>
	    private static readonly string InterpretAsString = "Interpret.AsString";

	    public CreateWorksheetImpl(IDatabaseProvider databaseProvider, IMapperFactory mapperFactory)
	    {
	        m_DatabaseProvider = databaseProvider;
	        m_MapperFactory = mapperFactory;
	    }

	    /// <summary>
	    /// Entry point. The using blocks dispose the enlistment before the database. The catch logs
	    /// and then rethrows with throw, so the caller still sees the original exception and stack
	    /// trace.
	    /// </summary>
	    public void CreateWorksheet(ICdsWorksheetHeaderData worksheetHeaderData, ISequoiaEntityLookupService lookupService)
		{
			try
			{
                using (var database = m_DatabaseProvider.GetDatabase())
                using (database.Enlist())
                {
                    DoCreateWorksheet(worksheetHeaderData, database, lookupService); 
                }               
			}
			catch (Exception ex)
			{
                Logger.Error(x => x.Message("Unexpected error occurred in CreateWorksheet with worksheet reference {0}", worksheetHeaderData.WorksheetReference).Exception(ex));
				throw;
			}
		}

        /// <summary>
        /// The header is inserted before the rows so that every row can carry the key of a header
        /// that already exists.
        /// </summary>
        private void DoCreateWorksheet(ICdsWorksheetHeaderData worksheetHeaderData, IDatabase database, ISequoiaEntityLookupService lookupService)
	    {
            Logger.Debug(x => x.Message("About to insert worksheet header for workeheet header ID: [{0}]", worksheetHeaderData.WorksheetHeaderId));

	        var cdsWorksheetPoco = CreateNewWorksheetPoco(worksheetHeaderData);

	        database.Insert(cdsWorksheetPoco);

	        // Rows get the key generated in CreateNewWorksheetPoco, not
	        // worksheetHeaderData.WorksheetHeaderId, which is only logged above.
	        InsertRows(worksheetHeaderData.WorksheetRows, database, cdsWorksheetPoco.WorksheetHeaderId, lookupService, worksheetHeaderData.IgnoreProductCatalogue, worksheetHeaderData.CustomerId);
	    }

	    private void InsertRows(IList<ICdsWorksheetRowData> worksheetRows, IDatabase database, Guid worksheetHeaderId,
            ISequoiaEntityLookupService lookupService, bool ignoreProductCatalogue, Guid customerId)
	    {
            Logger.Debug(x => x.Message("About to insert [{0}] worksheet items for workeheet header ID: [{1}]", worksheetRows.Count, worksheetHeaderId));

	        // One mapper, built from the injected factory, is reused for every row of this
	        // worksheet.
	        var mapper = new WorksheetRowDataToPocoMapper(m_MapperFactory);

            foreach (var cdsWorksheetRow in worksheetRows)
	        {
                // The catalogue lookup is skipped when the header flag is set, or when the row has
                // a null or empty product code; such rows are saved exactly as supplied.
                if (!ignoreProductCatalogue && !string.IsNullOrEmpty(cdsWorksheetRow.ProductCode))
                {
                    Logger.Debug(x => x.Message("ignoreProductCatalogue is false, About to lookup product code: [{0}]", cdsWorksheetRow.ProductCode));

                    AddProductDetailsToWorksheetRow(lookupService, cdsWorksheetRow, customerId);
                }

	            // Overwrites the caller's header ID on the row before mapping, so the poco points
	            // at the header that was just inserted.
	            cdsWorksheetRow.WorksheetHeaderId = worksheetHeaderId;

                var cdsWorksheetRowPoco = mapper.MapRowDataToPoco(cdsWorksheetRow);

                database.Insert(cdsWorksheetRowPoco);
            }
	    }

        /// <summary>
        /// Makes two lookups for each row. The first finds the account by customer ID to get its
        /// ShortCode. The second asks for active products with a matching code and that customer
        /// short code, and only the first match is used. If no product matches, the row is left
        /// untouched. Otherwise the description, commodity code and currency are overwritten even
        /// when the catalogue value is null or empty, while unit price, masses, additional codes
        /// and valuation method change only when the catalogue supplies them.
        /// </summary>
        private static void AddProductDetailsToWorksheetRow(ISequoiaEntityLookupService lookupService, ICdsWorksheetRowData cdsWorksheetRow, Guid customerId)
        {
            var accountLookup = lookupService.GetSingleLookup<IAccountLookup>(string.Format("Id = '{0}'", customerId));

            var query = new SequoiaQuery(string.Format("Code = '{0}{1}' AND IsActive = true AND CustomerShortCode = '{2}'", InterpretAsString, cdsWorksheetRow.ProductCode, accountLookup.ShortCode));

            var productCodeLookup =
                      (IProductCodeLookup)
                      lookupService.Lookup(typeof(IProductCodeLookup), query).FirstOrDefault();

            if (productCodeLookup == null)
                return;

            cdsWorksheetRow.GoodsDescription = productCodeLookup.Description;
            cdsWorksheetRow.CommodityCode = productCodeLookup.CommodityCode;

            // Replaces any additional codes already on the row with a single catalogue code at
            // Order 0; when the catalogue has none, the row's existing list is kept.
            if (!string.IsNullOrEmpty(productCodeLookup.CommodityAdditionalCode))
            {
                cdsWorksheetRow.CommodityAdditionalCodes = new List<ICdsCommodityAdditionalCodeData>()
                    {
                        new CdsCommodityAdditionalCodeData()
                            {
                                Code = productCodeLookup.CommodityAdditionalCode,
                                Order = 0
                            }
                    };
            }

            cdsWorksheetRow.Currency = productCodeLookup.CurrencyCode;

            if (productCodeLookup.UnitPrice.HasValue)
            {
                cdsWorksheetRow.UnitPrice = productCodeLookup.UnitPrice;
            }

            // With a quantity, catalogue values are per unit and get multiplied: quantity 3, unit
            // price 2.50 and net weight 1.2 give TotalValue 7.50 and NetMass 3.6. Without a
            // quantity, the weights are copied as they are and TotalValue is left unchanged.
            if (cdsWorksheetRow.Quantity.HasValue)
            {

                if (productCodeLookup.UnitPrice.HasValue)
                {
                    cdsWorksheetRow.TotalValue = cdsWorksheetRow.Quantity.Value*productCodeLookup.UnitPrice.Value;
                }

                if (productCodeLookup.NetWeight.HasValue)
                {
                    cdsWorksheetRow.NetMass = cdsWorksheetRow.Quantity.Value*productCodeLookup.NetWeight.Value;
                }

                if (productCodeLookup.GrossWeight.HasValue)
                {
                    cdsWorksheetRow.GrossMass = cdsWorksheetRow.Quantity.Value*productCodeLookup.GrossWeight.Value;
                }
            }
            else
            {
                if (productCodeLookup.NetWeight.HasValue)
                {
                    cdsWorksheetRow.NetMass = productCodeLookup.NetWeight.Value;
                }

                if (productCodeLookup.GrossWeight.HasValue)
                {
                    cdsWorksheetRow.GrossMass = productCodeLookup.GrossWeight.Value;
                }
            }


            if (!string.IsNullOrWhiteSpace(productCodeLookup.VatRate) && productCodeLookup.VatRate.Trim() == "Z")
            {
                AddAdditionalCodeForVat(cdsWorksheetRow);
            }

            // A catalogue valuation method of "7", or an empty one, leaves the row's own value in
            // place.
            if (!string.IsNullOrEmpty(productCodeLookup.ValuationMethod) && productCodeLookup.ValuationMethod != "7")
            {
                cdsWorksheetRow.ValuationMethod = productCodeLookup.ValuationMethod;
            }
        }

        /// <summary>
        /// Adds the VATZ code at most once. A null list is created first. An empty list gets VATZ
        /// at Order 0. A list without VATZ gets it one above the highest Order, so orders 0 and 2
        /// give VATZ at 3. A list that already has VATZ is not changed.
        /// </summary>
        private static void AddAdditionalCodeForVat(ICdsWorksheetRowData cdsWorksheetRow)
        {
            if (cdsWorksheetRow.CommodityAdditionalCodes == null)
            {
                cdsWorksheetRow.CommodityAdditionalCodes = new List<ICdsCommodityAdditionalCodeData>();
            }

            if (!cdsWorksheetRow.CommodityAdditionalCodes.Any())
            {
                cdsWorksheetRow.CommodityAdditionalCodes.Add(new CdsCommodityAdditionalCodeData()
                {
                    Code = "VATZ",
                    Order = 0
                });
            }
            else if (cdsWorksheetRow.CommodityAdditionalCodes.All(x => x.Code != "VATZ"))
            {
                // Picks the entry with the largest Order; First cannot fail because this branch
                // runs only on a non-empty list.
                var maxOrder = cdsWorksheetRow.CommodityAdditionalCodes.OrderByDescending(i => i.Order).First();

                cdsWorksheetRow.CommodityAdditionalCodes.Add(new CdsCommodityAdditionalCodeData()
                    {
                        Code = "VATZ",
                        Order = maxOrder.Order + 1,
                    });
            }
        }

        /// <summary>
        /// Copies the header fields one by one, but always generates a new WorksheetHeaderId
        /// instead of taking the incoming one; a column added to the poco must also be added here,
        /// or it is inserted with its default value.
        /// </summary>
        private CdsWorksheetHeaderPoco CreateNewWorksheetPoco(ICdsWorksheetHeaderData worksheetHeaderData)
	    {
	        return new CdsWorksheetHeaderPoco
	            {
	                CreatedBy = worksheetHeaderData.CreatedBy,
	                CreatedOn = worksheetHeaderData.CreatedOn,
	                CustomerId = worksheetHeaderData.CustomerId,
	                DeliveryTerms = worksheetHeaderData.DeliveryTerms,
	                DeliveryTermsLocode = worksheetHeaderData.DeliveryTermsLocode,
	                DeliveryTermsLocation = worksheetHeaderData.DeliveryTermsLocation,
	                Finalised = worksheetHeaderData.Finalised,
	                IgnoreProductCatalogue = worksheetHeaderData.IgnoreProductCatalogue,
	                InvoiceNumber = worksheetHeaderData.InvoiceNumber,
	                IsDeleted = worksheetHeaderData.IsDeleted,
	                ModifiedBy = worksheetHeaderData.ModifiedBy,
	                ModifiedOn = worksheetHeaderData.ModifiedOn,
	                NetMass = worksheetHeaderData.NetMass,
	                PurchaseOrderNumber = worksheetHeaderData.PurchaseOrderNumber,
	                ShipmentDate = worksheetHeaderData.ShipmentDate,
	                ShipmentHouse = worksheetHeaderData.ShipmentHouse,
	                ShipmentMaster = worksheetHeaderData.ShipmentMaster,
	                SupplierId = worksheetHeaderData.SupplierId,
	                TransportIdentity = worksheetHeaderData.TransportIdentity,
	                Warehouse = worksheetHeaderData.Warehouse,
	                WarehouseSiteShortCode = worksheetHeaderData.WarehouseSiteShortCode,
	                WorksheetStatus = worksheetHeaderData.WorksheetStatus,
	                ApportionNetMassByValue = worksheetHeaderData.ApportionNetMassByValue,
	                WorksheetType = worksheetHeaderData.WorksheetType,
	                WorksheetReference = worksheetHeaderData.WorksheetReference,
                    WorksheetHeaderId = GuidComb.NewComb(),
                    IsUsed = worksheetHeaderData.IsUsed,
                    GrossMass = worksheetHeaderData.GrossMass,
                    ApportionGrossMassByValue = worksheetHeaderData.ApportionGrossMassByValue
	            };
	    }
	}
}
