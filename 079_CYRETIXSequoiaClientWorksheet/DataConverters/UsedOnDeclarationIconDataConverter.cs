/*
 * Supplies a grid cell image for available worksheet rows. A row marked as used gets the finalise
 * icon; any other row gets a blank image. Data that is not such a row also gets the blank image.
 */
using System.Drawing;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Worksheet.DataModel;
using CYRETIX.Sequoia.Client.Worksheet.Properties;

namespace CYRETIX.Sequoia.Client.Worksheet.DataConverters
{
    public class UsedOnDeclarationIconDataConverter : IGridDataConverter
    {
        #region IGridDataConverter Members

        public DevExpress.Data.UnboundColumnType ConvertsTo
        {
            get
            {
                return DevExpress.Data.UnboundColumnType.Object;
            }
        }

        #endregion

        #region fields

        /// <summary>
        /// A 1x1 blank bitmap, created per converter instance. It is returned whenever no icon
        /// should show, so the cell always receives an image rather than null.
        /// </summary>
        private readonly Image m_NoImage = new Bitmap(1, 1);

        #endregion
        #region IGridDataConverter Members

        public object Convert(object rowData)
        {
            // Null, or data of any other type, fails this as-cast and falls through to the blank
            // image.
            var rowContent = rowData as AvailableWorksheetRow;
            
            if (rowContent == null)
            {
                return m_NoImage;
            }
            return GetImageForWorksheetRecord(rowContent.Used);
        }

        private object GetImageForWorksheetRecord(bool used)
        {
            if (!used)
            {
                return m_NoImage;
            }
            return Resources.FinaliseImage;
        }

        #endregion
    }
}
