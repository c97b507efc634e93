/*
 * Converts between a Country and its ISO code in both directions. Formatting returns IsoCode, and
 * shows null or DBNull as empty. Parsing fetches countries by the typed code through the
 * persistence controller and returns the single match only if it is active. Any other outcome is
 * handed to the base ParseCore.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.UI;
using System;
using RdbLibrary = CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.DataConverters
{
    public class IsoCountryCodeDataConverter : DataConverter
    {

        #region Private members

        /// <summary>
        /// Supplied at construction and used only to run the ISO code lookup when parsing.
        /// </summary>
        private readonly IPersistenceController m_PersistenceController;

        #endregion

        #region IDataConverter implementation

        public override Type DataType { get { return typeof (Country); } }

        #endregion

        #region Constructor

        public IsoCountryCodeDataConverter(IPersistenceController persistenceController)
        {
            m_PersistenceController = persistenceController;
        }

        #endregion

        #region Data Converter methods
        protected override object FormatCore(Type pDesiredType, object pValue)
        {
            if (pValue is string)
            {
                return pValue;
            }

            // Both null and DBNull are treated as no country.
            if (pValue == null || pValue == DBNull.Value)
            {
                return string.Empty;
            }

            var country = ((Country)pValue);
            return   country.IsoCode;
        }

        protected override object ParseCore(Type pDesiredType, object pValue)
        {
            var isoCode = pValue as string;

            // Empty or non-string input avoids the query entirely.
            if (string.IsNullOrEmpty(isoCode))
            {
                return base.ParseCore(pDesiredType, pValue);
            }

            RdbQuery query = RdbLibrary.CountryQueries.GetCountryByIsoCode(isoCode);

            var result = m_PersistenceController.FetchEntities<Country>(query);

            // Several matches are rejected just like none, so an ambiguous code never picks a
            // country.
            if (result.Count != 1)
            {
                return base.ParseCore(pDesiredType, pValue);
            }

            // An inactive country is refused even when it is the only match, so it cannot be
            // entered.
            if (!result[0].IsActive)
            {
                return base.ParseCore(pDesiredType, pValue);
            }

            return result[0];
        } 
        #endregion
    }
}
