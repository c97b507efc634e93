/*
 * Supplies the cell value for an unbound object grid column: used row-selection view objects show
 * the link image, and all other rows show a blank bitmap.
 */
using CYRETIX.Sequoia.Client.CdsWorksheet.CdsWorksheetRowSelection;
using System;
using CYRETIX.Sequoia.Client.CdsWorksheet.Properties;
using DevExpress.Data;
using System.Drawing;

namespace CYRETIX.Sequoia.Client.CdsWorksheet.GridBuilders
{
    public class LinkedToDeclarationIconGridDataConverter : CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.IGridDataConverter, CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.IGridDataConverter
    {
        public UnboundColumnType ConvertsTo { get { return UnboundColumnType.Object; } }

        public object Convert(object rowData)
        {
            var item = rowData as CdsWorksheetRowSelectionViewObject;
            // Null rows and rows of any other type get the blank image.
            if (item == null)
            {
                return m_NoImage;
            }

            if (!item.IsUsed)
            {
                return m_NoImage;
            }
            return Resources.link;
        }
        /// <summary>
        /// Created once per converter and returned for every blank row.
        /// </summary>
        private readonly Image m_NoImage = new Bitmap(1, 1);
    }
}
