using System;
using System.Globalization;
using System.Reflection;
using DevExpress.Data;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.DataConverters
{
    /// <summary>
    /// Class used to construct a Data Converter with the number of decimal place desired and a property name
    /// </summary>
    public class RoundDecimalValueDataConverter : IGridDataConverter
    {
        private readonly int m_NumberOfDecimalPlace;
        private readonly string m_PropertyName;

        public UnboundColumnType ConvertsTo
        {
            get { return UnboundColumnType.String; }
        }

        public RoundDecimalValueDataConverter(int numberOfDecimalPlace, string propertyName)
        {
            m_NumberOfDecimalPlace = numberOfDecimalPlace;
            m_PropertyName = propertyName;
        }

        /// <summary>
        /// Convert a value to a round value if this value is not a .00 value
        /// If the value is a .00 value it will be converted to string
        /// </summary>
        /// <param name="rowData">The data value</param>
        /// <returns>The round value if needed</returns>
        public object Convert(object rowData)
        {
            //DevExpress bug to invoke converter if value null
            if (rowData == null)
            {
                return string.Empty;
            }

            PropertyInfo property = rowData.GetType().GetProperty(m_PropertyName);

            if (property == null)
            {
                return string.Empty;
            }

            var decimalValue = (decimal?)property.GetValue(rowData, null); 

            if (!decimalValue.HasValue)
            {
                return string.Empty;
            }

            return decimalValue.Value - Math.Floor(decimalValue.Value) == 0 ?
                string.Format("{0:F" + m_NumberOfDecimalPlace + "}", decimalValue.Value) : 
                Math.Round(decimalValue.Value, m_NumberOfDecimalPlace).ToString(CultureInfo.CurrentCulture);
        }
    }
}
