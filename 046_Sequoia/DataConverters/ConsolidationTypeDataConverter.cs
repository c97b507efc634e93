/*
 * Shows a ConsolidationType as its Description placed into the ConsolidationTypeDescriptionSuffix
 * resource format. It cannot parse. Strings pass through unchanged, and a missing type gives an
 * empty string.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Core.Properties;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Core.DataConverters
{
    public class ConsolidationTypeDataConverter : DataConverter
    {
        public override bool CanParse
        {
            get { return false; }
        }

        public override Type DataType
        {
            get { return typeof(ConsolidationType); }
        }

        protected override object FormatCore(Type pDesiredType, object pValue)
        {
            if(pValue is string)
            {
                return pValue;
            }

            var consolidationType = pValue as ConsolidationType;
            if(BusinessObjectFunctions.IsBusinessObjectNull(consolidationType))
            {
                return string.Empty;
            }

            // The resource text acts as the format string, so its {0} placeholder decides where
            // the description appears in the output.
            return string.Format(Resources.ConsolidationTypeDescriptionSuffix,
                consolidationType.Description);
        }
    }
}
