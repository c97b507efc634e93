/*
 * Supplies the image for an unbound grid column over external removal rows. A row that is on hold
 * gets the exclamation resource; a row not on hold, or row data that isn't an
 * IExternalRemovalDataListItem, gets a 1×1 blank bitmap.
 */
using System.Drawing;
using CYRETIX.Sequoia.Client.CustomsWarehousing.Properties;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using DevExpress.Data;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.DataConverters
{
    public class ExternalRemovalDataOnHoldIconDataConverter : IGridDataConverter
    {
        /// <summary>
        /// One blank bitmap per converter, returned for every row that shows no icon, so the cell
        /// always receives an Image rather than null.
        /// </summary>
        private readonly Image m_NoImage = new Bitmap(1, 1);

        public UnboundColumnType ConvertsTo
        {
            get { return UnboundColumnType.Object; }
        }

        public object Convert(object rowData)
        {
            var externalRemoval = rowData as IExternalRemovalDataListItem;

            if (externalRemoval == null)
            {
                return m_NoImage;
            }

            if (!externalRemoval.IsOnHold)
            {
                return m_NoImage;
            }

            return Properties.Resources.exclamation;
        }
    }
}
