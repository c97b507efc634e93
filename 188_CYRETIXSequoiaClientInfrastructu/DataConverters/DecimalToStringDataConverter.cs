/*
 * Grid converter that reads a named decimal property from any row object by reflection and returns
 * it as invariant-culture text. So 1234.5 shows as "1234.5" whatever the user's locale. A null
 * row, an unknown property name or a null value each give an empty string.
 */
using System;
using System.Reflection;

using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;

using DevExpress.Data;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.DataConverters {
    public class DecimalToStringDataConverter : IGridDataConverter {
        private readonly string m_PropertyName;

        public UnboundColumnType ConvertsTo {
            get {
                return UnboundColumnType.String;
            }
        }

        public DecimalToStringDataConverter(string propertyName) {
            m_PropertyName = propertyName;
        }

        public object Convert(object rowData) {
            if (rowData == null) {
                return string.Empty;
            }

            PropertyInfo propertyInfo = rowData.GetType().GetProperty(m_PropertyName);

            if (propertyInfo == null) {
                return string.Empty;
            }

            // The property must hold a decimal or nullable decimal; a boxed value of another type
            // makes this unboxing cast throw InvalidCastException.
            decimal? postCode = (decimal?) propertyInfo.GetValue(rowData, null);
            if (postCode.HasValue) {
                return postCode.Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }

            return string.Empty;
        }
    }
}
