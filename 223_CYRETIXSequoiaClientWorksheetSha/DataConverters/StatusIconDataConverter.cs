/*
 * Picks the status icon for a worksheet row: a warning image when the status is CreatedWithErrors,
 * and a 1x1 blank bitmap for any other status. FormatCore takes a Header or a
 * WorksheetListViewObject and passes bitmaps through. Convert takes only WorksheetListViewObject
 * rows.
 */
using System;
using System.Drawing;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.WorksheetShared.DataModel;
using CYRETIX.Sequoia.Client.WorksheetShared.Properties;
using CYRETIX.Sequoia.Client.WorksheetShared.WorksheetMainPage;
using DevExpress.Data;
using FensaFen.UI;

namespace CYRETIX.Sequoia.Client.WorksheetShared.DataConverters
{
    public class StatusIconDataConverter : DataConverter, IGridDataConverter
    {
        /// <summary>
        /// This one blank bitmap is shared by every call and stands in for "no icon", so the column
        /// always gets an Image and never null.
        /// </summary>
        readonly Image m_NoImage = new Bitmap(1, 1);

        public UnboundColumnType ConvertsTo { get { return UnboundColumnType.Object; } }

        protected override Object FormatCore(Type pDesiredType, Object pValue)
        {
            if (pValue is Bitmap)
                return pValue;

            // Values of any other type keep status 0 and still go through the same switch.
            int worksheetStatus = 0;
            if (pValue is Header)
                worksheetStatus = (pValue as Header).WorksheetStatus;
            if (pValue is WorksheetListViewObject)
                worksheetStatus = (pValue as WorksheetListViewObject).WorksheetStatus;

            return GetImageForWorksheetRecord(worksheetStatus);
        }

        public object Convert(Object rowData)
        {
            var record = rowData as WorksheetListViewObject;

            if (record == null)
                return m_NoImage;

            return GetImageForWorksheetRecord(record.WorksheetStatus);
        }

        private object GetImageForWorksheetRecord(int status)
        {
            // Only CreatedWithErrors maps to an icon; every other status falls to the blank image.
            switch (status)
            {
                case (int)CYRETIX.Sequoia.Client.Worksheet.DataModel.WorksheetStatus.CreatedWithErrors:
                    return Resources.validationWarning;
                default:
                    return m_NoImage;
            }
        }
    }
}
