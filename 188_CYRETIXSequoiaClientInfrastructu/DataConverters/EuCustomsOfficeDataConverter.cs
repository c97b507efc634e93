using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using FensaFen.UI;
using RdbLibrary = CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.DataConverters
{
    /// <summary>
    /// Converter used to find valid eu customs office based on the customs office reference entered in the eu customs office grid
    /// </summary>
    public class EuCustomsOfficeDataConverter : DataConverter
    {
        private readonly IPersistenceController m_PersistenceController;

        /// <summary>
        /// Object type to parse
        /// </summary>
        public override Type DataType
        {
            get { return typeof (EuCustomsOffice); }
        }

        public EuCustomsOfficeDataConverter(IPersistenceController persistenceController)
        {
            m_PersistenceController = persistenceController;
        }

        /// <summary>
        /// Convert a customs office entity into customs office reference
        /// </summary>
        /// <param name="pDesiredType">type of the data to convert to</param>
        /// <param name="pValue">value to convert</param>
        /// <returns>customs office reference pattern</returns>
        protected override object FormatCore(Type pDesiredType, object pValue)
        {
            if (pValue is string)
            {
                return pValue;
            }

            if (pValue == null || pValue == DBNull.Value)
            {
                return string.Empty;
            }

            return ((EuCustomsOffice)pValue).CustomsOfficeReference;
        }

        /// <summary>
        /// Convert a customs office reference into an eu customs office entity.
        /// If exactly one office can be found then the entity will be return else the value will not be valid
        /// </summary>
        /// <param name="pDesiredType">type of the data to convert to</param>
        /// <param name="pValue">value to convert</param>
        /// <returns>eu customs office entity</returns>
        protected override object ParseCore(Type pDesiredType, object pValue)
        {
            var customsOfficeRef = pValue as string;

            if (string.IsNullOrEmpty(customsOfficeRef))
            {
                return base.ParseCore(pDesiredType, pValue);
            } 

            var result = m_PersistenceController.FetchEntities<EuCustomsOffice>(
                RdbLibrary.EuCustomsOfficeQueries.GetEuCustomsOfficeByOfficeReference(customsOfficeRef));

            return result.Count != 1 ? 
                base.ParseCore(pDesiredType, pValue) : result[0];
        }
    }
}
