/*
 * Turns a worksheet list item into the status text shown for it; parsing text back is not
 * supported.
 */
using System;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;
using FensaFen.UI;
using CYRETIX.Sequoia.Client.Worksheet.DataModel;

namespace CYRETIX.Sequoia.Client.WorksheetShared.DataConverters
{
    public class WorksheetStatusDataConverter : DataConverter {
        public override bool CanParse {
            get { return false; }
        }

        public override Type DataType {
            get { return typeof (IWorksheetListItem); }
        }

        protected override object FormatCore(Type pDesiredType, object pValue) {
            // Strings pass through unchanged, and any other value that is not a list item,
            // including null, formats as empty text.
            if(pValue is string) {
                return pValue;
            }
            var item = pValue as IWorksheetListItem;
            if(item == null) {
                return string.Empty;
            }
            // Status 2 is shown as "Created with errors"; any other value shows as its
            // WorksheetStatus name, or as the number when the enum has no such member.
            return item.WorksheetStatus != 2 ? ((WorksheetStatus)item.WorksheetStatus).ToString() : "Created with errors";
        }
    }
}
