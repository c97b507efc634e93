/*
 * Copies a stock header, field by field, into a new service-model StockHeaderData and returns it
 * through the same interface. The depositor and owner parties are not shared with the source: each
 * is rebuilt as a new StockPartyData by GetStockPartyData. Scalar values are copied as they are,
 * so the result reflects the source at the moment of the call.
 */
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.CustomsWarehousingService.ExtensionMethods
{
    internal class StockHeaderDataMapper
    {
        /// <summary>
        /// The input header must be non-null because its properties are read directly. Its
        /// Depositor and Owner must also be non-null, since GetStockPartyData reads each one's
        /// fields without a check.
        /// </summary>
        internal IStockHeaderData CreateStockHeaderData(IStockHeaderData stockHeader)
        {
            var stockHeaderData = new CustomsWarehousingServiceImpl.Model.StockHeaderData
                {
                    StockHeaderId = stockHeader.StockHeaderId,
                    Depositor = GetStockPartyData(stockHeader.Depositor),
                    Owner = GetStockPartyData(stockHeader.Owner),
                    WarehouseAuthorisationId = stockHeader.WarehouseAuthorisationId,
                    WarehouseSiteId = stockHeader.WarehouseSiteId,
                    IntoWarehouseDateTime = stockHeader.IntoWarehouseDateTime,
                    StockNumber = stockHeader.StockNumber,
                    DutyPaid = stockHeader.DutyPaid,
                    PurchaseOrder = stockHeader.PurchaseOrder,
                    InvoiceNumber = stockHeader.InvoiceNumber,
                    CustomerReference = stockHeader.CustomerReference,
                    StockDetailsComplete = stockHeader.StockDetailsComplete,
                    CreatedBy = stockHeader.CreatedBy,
                    CreatedOn = stockHeader.CreatedOn,
                    ModifiedBy = stockHeader.ModifiedBy,
                    ModifiedOn = stockHeader.ModifiedOn
                };
               
            return stockHeaderData;
        }

        /// <summary>
        /// Builds a new party from the ten fields of the given one, so later edits to the copy do
        /// not reach the source party object.
        /// </summary>
        private IStockPartyData GetStockPartyData(IStockPartyData party)
        {
            var stockParty = new CustomsWarehousingServiceImpl.Model.StockPartyData
                {
                    StockPartyId = party.StockPartyId,
                    CountryId = party.CountryId,
                    Eori = party.Eori,
                    Name = party.Name,
                    ShortCode = party.ShortCode,
                    Street = party.Street,
                    City = party.City,
                    State = party.State,
                    PostCode = party.PostCode,
                    AccountId = party.AccountId
                };
            return stockParty;
        }
    }
}
