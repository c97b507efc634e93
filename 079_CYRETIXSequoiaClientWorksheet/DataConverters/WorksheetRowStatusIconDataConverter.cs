/*
 * Picks a status icon for a worksheet row from its nullable validity flag. No value yet shows an
 * hourglass, false shows a validation warning, and true shows a blank image.
 */
using System.Drawing;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Worksheet.Properties;
using CYRETIX.Sequoia.Client.WorksheetShared.DataModel;

namespace CYRETIX.Sequoia.Client.Worksheet.DataConverters
{
    public class WorksheetRowStatusIconDataConverter : IGridDataConverter
    {
        #region fields

        /// <summary>
        /// A 1x1 blank bitmap returned for valid rows and for non-row data, so the cell never
        /// receives null.
        /// </summary>
        private readonly Image m_NoImage = new Bitmap(1, 1);
       
        #endregion

        #region IGridDataConverter Members

        public DevExpress.Data.UnboundColumnType ConvertsTo
        {
            get
            {
                return DevExpress.Data.UnboundColumnType.Object;
            }
        }

        public object Convert(object rowData)
        {
            var rowContent = rowData as Row;
            
            if (rowContent == null)
            {
                return m_NoImage;
            }

            // The missing-value case is checked first, because reading Value on an empty nullable
            // would throw.
            if (!rowContent.IsValid.HasValue)
            {
                return Resources.Hourglass;
            }
            if (!rowContent.IsValid.Value)
            {
                return Resources.validationWarning;
            }
            return m_NoImage;
        }

        #endregion
    }
}
