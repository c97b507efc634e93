/*
 * Turns a grid row into an icon: a TransitionalRow linked to a declaration item gets the link
 * resource image, and any other row gets a blank bitmap. It implements both grid builders'
 * converter interfaces so that either builder can use it.
 */
namespace CYRETIX.Sequoia.Client.Worksheet.GridBuilders
{
    using System.Drawing;

    using CYRETIX.Sequoia.Client.Worksheet.DataModel;
    using CYRETIX.Sequoia.Client.Worksheet.Properties;

    using DevExpress.Data;

    public class LinkedToDeclarationIconGridDataConverter : CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.IGridDataConverter, CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.IGridDataConverter
    {
        /// <summary>
        /// One blank 1x1 bitmap per converter, reused for every unlinked row.
        /// </summary>
        private readonly Image m_NoImage = new Bitmap(1, 1);

        #region Implementation of IGridDataConverter

        public UnboundColumnType ConvertsTo
        {
            get
            {
                // Object because Convert returns Image values.
                return UnboundColumnType.Object;
            }
        }

        public object Convert(object rowData)
        {
            var transitionalRow = rowData as TransitionalRow;
            // Null input or a row of another type gets the blank image.
            if (transitionalRow == null)
            {
                return this.m_NoImage;
            }

            if (!transitionalRow.HasBeenLinkedToDeclarationItem)
            {
                return this.m_NoImage;
            }

            return Resources.link;
        }

        #endregion
    }
}
