/*
 * Turns a worksheet header into status text for a string-typed column. Strings pass through
 * unchanged, and non-header values give an unexpected-header resource text. Headers are mapped
 * through their integer status.
 */
using System;
using CYRETIX.Sequoia.Client.Worksheet.Properties;
using CYRETIX.Sequoia.Client.WorksheetShared.DataModel;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.Worksheet.DataConverters
{
    public class StatusDataConverter : DataConverter
    {
        public override Type DataType
        {
            get
            {
                return typeof(string);
            }
        }

        protected override object FormatCore(Type pDesiredType, object pValue)
        {
            if (pValue is String)
            {
                return pValue;
            }
            if (!(pValue is Header))
            {
                return Resources.UnexpectedHeaderText;
            }
            var worksheetHeader = pValue as Header;
            return GetStatusTextForWorksheetRecord(worksheetHeader);
        }

        private object GetStatusTextForWorksheetRecord(Header listWorksheetHeaderObject)
        {
            // The header's integer status is cast to the enum without range checking. Finalised
            // and Created display their enum member names, while CreatedWithErrors displays a
            // resource text.
            switch ((DataModel.WorksheetStatus)listWorksheetHeaderObject.WorksheetStatus)
            {
                case DataModel.WorksheetStatus.CreatedWithErrors:
                {
                    return Resources.CreatedWithErrorsStatusText;
                }
                case DataModel.WorksheetStatus.Finalised:
                {
                    return DataModel.WorksheetStatus.Finalised.ToString();
                }
                case DataModel.WorksheetStatus.Created:
                {
                    return DataModel.WorksheetStatus.Created.ToString();
                }
                // Any integer with no matching enum member lands here and reads as created with
                // errors instead of failing.
                default:
                {
                    return Resources.CreatedWithErrorsStatusText;
                }
            }
        }
    }
}
