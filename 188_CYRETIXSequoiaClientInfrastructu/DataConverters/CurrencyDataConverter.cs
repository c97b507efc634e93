/*
 * Converts between Currency entities and their code text in both directions. Formatting shows the
 * code, passes strings through, and turns null or DBNull into an empty string. Parsing looks up
 * the typed code through the injected persistence controller and returns the match only when
 * exactly one currency is found; otherwise the base parser handles it.
 */
using System;
using System.Collections.Generic;

using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;

using FensaFen.Persistence.Rdb;
using FensaFen.UI;
using RdbLibrary = CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.DataConverters {

    public class CurrencyDataConverter : DataConverter {

        public override System.Type DataType {
            get {
                return typeof (Currency);
            }
        }

        /// <summary>
        /// Used only by ParseCore to run the currency lookup by code; it is set once in the
        /// constructor.
        /// </summary>
        private readonly IPersistenceController m_PersistenceController;

        public CurrencyDataConverter(IPersistenceController persistenceController) {
            m_PersistenceController = persistenceController;
        }

        protected override object FormatCore(System.Type pDesiredType, object pValue) {
            if (pValue is string) {
                return pValue;
            }

            if (pValue == null || pValue == DBNull.Value) {
                return string.Empty;
            }

            return ((Currency) pValue).Code;
        }

        protected override object ParseCore(System.Type pDesiredType, object pValue) {
            var lText = pValue as string;
            if (string.IsNullOrEmpty(lText)) {
                // Null or empty text is not looked up at all and goes straight to the base parser.
                return base.ParseCore(pDesiredType, pValue);
            }

            RdbQuery qCurrency = RdbLibrary.CurrencyQueries.GetCurrencyFromCode(lText);
            IList<Currency> currencies = m_PersistenceController.FetchEntities<Currency>(qCurrency);

            // No match and several matches for the same code both fall back to the base parser
            // rather than picking a currency.
            if (currencies.Count != 1) {
                return base.ParseCore(pDesiredType, pValue);
            }

            return currencies[0];
        }
    }
}
