/*
 * Displays a nullable boolean as a localized true or false label from the resources. When there is
 * no value it shows an empty string. Both the grid's Convert and FormatCore use this, and parsing
 * is switched off.
 */
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Properties;
using DevExpress.Data;
using FensaFen.UI;
using System;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.DataConverters
{

    public class NullableBooleanDataConverter : DataConverter, IGridDataConverter
    {
        public override bool CanParse { get { return false; } }

        public UnboundColumnType ConvertsTo
        {
            get { return UnboundColumnType.String; }
        }


        public override Type DataType
        {
            get { return typeof(bool?); }
        }

        protected override object FormatCore(Type pDesiredType, object pValue)
        {
            if (pValue is string)
            {
                return pValue;
            }

            // The as cast unboxes a bool, and any other non-string object becomes null and so
            // shows as empty.
            var boolean = pValue as bool?;
            return GetStringBoolean(boolean);
        }

        public object Convert(object rowData)
        {
            var boolean = rowData as bool?;
            return GetStringBoolean(boolean);
        }

        private static object GetStringBoolean(bool? boolean)
        {
            if (!boolean.HasValue)
            {
                return string.Empty;
            }

            // False maps to the false label and true to the true label, both read from the project
            // resources.
            return !boolean.Value ? Resources.NullableBooleanDataConverterFalseLabel : Resources.NullableBooleanDataConverterTrueLabel;

        }
    }
}
