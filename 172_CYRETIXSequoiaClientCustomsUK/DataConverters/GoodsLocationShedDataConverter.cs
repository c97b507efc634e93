/*
 * Converts Shed entities to their ShedLocation text for display. Parsing looks location text up
 * through the persistence controller and returns the first matching Shed, or falls back to the
 * base parse when nothing matches.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Customs.UK.DataConverters
{
    public class GoodsLocationShedDataConverter : DataConverter
    {
        private readonly IPersistenceController m_PersistenceController;

        public override Type DataType
        {
            get { return typeof(Shed); }
        }
        
        public GoodsLocationShedDataConverter(IPersistenceController persistenceController)
        {
            m_PersistenceController = persistenceController;
        }

        protected override object FormatCore(Type pDesiredType, object pValue)
        {
            if (pValue is string)
            {
                return pValue;
            }

            // Null and DBNull show as an empty string. Any other non-string value must be a Shed,
            // or the cast below throws an InvalidCastException.
            if (pValue == null || pValue == DBNull.Value)
            {
                return string.Empty;
            }
            
            return ((Shed)pValue).ShedLocation;
        }

        protected override object ParseCore(Type pDesiredType, object pValue)
        {
            string code = pValue as string;
            if (string.IsNullOrEmpty(code))
            {
                return base.ParseCore(pDesiredType, pValue);
            }

            var query = ShedQueries.GetShedByLocation(code);
            var sheds = m_PersistenceController.FetchEntities<Shed>(query);
            // Unlike the code converters that require exactly one match, this takes the first Shed
            // when several share the same location.
            if (sheds.Count > 0)
            {
                return sheds[0];
            }

            return base.ParseCore(pDesiredType, pValue);
        }
    }
}
