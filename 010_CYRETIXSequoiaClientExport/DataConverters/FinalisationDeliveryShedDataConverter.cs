/*
 * Converts between a Shed and its code text. Formatting shows the shed's Code, and parsing looks
 * the code up through the injected persistence controller and returns the first matching Shed.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using FensaFen.Common.EntityModel;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Export.DataConverters
{
    public class FinalisationDeliveryShedDataConverter : DataConverter
    {
        private readonly IPersistenceController m_PersistenceController;

        public override Type DataType
        {
            get { return typeof(Shed); }
        }

        public FinalisationDeliveryShedDataConverter(IPersistenceController persistenceController)
        {
            m_PersistenceController = persistenceController;
        }

        protected override object FormatCore(Type pDesiredType, object pValue)
        {
            if (pValue is string)
            {
                return pValue;
            }

            // Null and DBNull become an empty string; any other value that is neither a string nor
            // a Shed makes the cast throw InvalidCastException.
            return pValue == null || pValue == DBNull.Value ? string.Empty : ((Shed)pValue).Code;
        }

        protected override object ParseCore(Type pDesiredType, object pValue)
        {
            var shedCode = pValue as string;
            if (string.IsNullOrEmpty(shedCode))
            {
                // Empty or non-string input skips the query and falls back to the base parse.
                return base.ParseCore(pDesiredType, pValue);
            }

            var query = ShedQueries.GetShedByCode(shedCode);
            IList<Shed> sheds = m_PersistenceController.FetchEntities<Shed>(query);
            // When several sheds share the code, the first one fetched is used; with none, the
            // base parse handles the text.
            return sheds.Count > 0 ? sheds[0] : base.ParseCore(pDesiredType, pValue);
        }
    }
}
