using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary
{
    public static class CurrencyQueries
    {           
        /// <summary>
        /// This method returns all Currencies in a query object
        /// </summary>
        /// <returns>RdbQuery of Currencies</returns>
        public static RdbQuery GetAllCurrencies()
        {
            return new RdbQuery(typeof(Currency));
        }

        /// <summary>
        /// This method returns the Currency matching the specified Currency code
        /// </summary>
        /// <returns>RdbQuery of Currencies</returns>
        public static RdbQuery GetCurrencyFromCode(string currencyCode)
        {
            return new RdbQuery(typeof(Currency), EntityPropertyDescriptors.Currency.Code.Name, EntityQueryOp.EQ, currencyCode);
        }
    }
}
