/*
 * Supplies the image for the grid's status column: the validation warning resource for rows whose
 * IsValid is false, and a blank 1 by 1 bitmap for valid rows or for row data that is not an
 * account row.
 */
using System.Drawing;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Toolbox.DataImportingAddin.Properties;

namespace CYRETIX.Sequoia.Toolbox.DataImportingAddin.AccountDataImporter.DataConverters
{
    public class DataImporterStatusIconDataConverter : IGridDataConverter
    {
        public DevExpress.Data.UnboundColumnType ConvertsTo { get { return DevExpress.Data.UnboundColumnType.Object;} }

        /// <summary>
        /// One blank image per converter instance, returned for every row that needs no icon.
        /// </summary>
        private readonly Image m_NoImage = new Bitmap(1, 1);

        public object Convert(object rowData)
        {
            var viewObject = rowData as AccountDataViewObject;
            if (viewObject == null)
            {
                return m_NoImage;
            }

            if (!viewObject.IsValid)
            {
                return Resources.validationWarning;
            }

            return m_NoImage;
        }
    }
}
