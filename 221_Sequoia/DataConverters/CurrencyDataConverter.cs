/*
 * Converts between Currency entities and their code text. Formatting shows the currency's Code, or
 * an empty string for null or DBNull. Parsing looks the typed code up through the injected
 * persistence controller and returns the entity only when exactly one currency matches. In every
 * other case it defers to the base converter.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Job.DataConverters
{
    public class CurrencyDataConverter : DataConverter
    {
        private readonly IPersistenceController m_PersistenceController;

        public override Type DataType
        {
            get { return typeof(Currency); }
        }

        public CurrencyDataConverter(IPersistenceController persistenceController)
        {
            m_PersistenceController = persistenceController;
        }

        protected override object FormatCore(Type pDesiredType, object pValue)
        {
            if (pValue is string)
                return pValue;

            if(pValue == null || pValue == DBNull.Value)
                return String.Empty;

            var currency = (Currency)pValue;
            return currency.Code;
        }
        
        protected override object ParseCore(Type pDesiredType, object pValue)
        {
            var sourceValue = pValue as string;

            // Blank input is never queried and goes straight to the base parse.
            if (string.IsNullOrEmpty(sourceValue))
            {
                return base.ParseCore(pDesiredType, pValue);
            }

            var query = CurrencyQueries.GetCurrencyFromCode(sourceValue);
            var currencies = m_PersistenceController.FetchEntities<Currency>(query);

            // Zero matches and several matches both fall back to the base parse, so a code that
            // matches more than one currency is never resolved to an arbitrary one.
            return currencies.Count != 1 ? base.ParseCore(pDesiredType, pValue) : currencies[0];
        }
    }
}
