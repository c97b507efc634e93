/*
 * Turns an inventory row into a status icon for an unbound bitmap column. Anything that is not an
 * ErtsInventoryListViewObject, null included, gets a blank 1×1 bitmap; otherwise the row's
 * ErtsInventoryStatusID picks the image.
 */
using System.Drawing;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Erts.ConsignmentsPage;
using CYRETIX.Sequoia.Client.Erts.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using DevExpress.Data;

namespace CYRETIX.Sequoia.Client.Erts.GridBuilders
{
    /// <summary>
    /// Implements both IGridDataConverter interfaces, one from each grid builder namespace, so one
    /// converter can be handed to either kind of builder.
    /// </summary>
    public class DeliveryIconGridDataConverter : IGridDataConverter, CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.IGridDataConverter
    {
        public UnboundColumnType ConvertsTo
        {
            get { return UnboundColumnType.Bitmap; }
        }

        public object Convert(object rowData)
        {
            var inventory = rowData as ErtsInventoryListViewObject;
            if (inventory == null)
            {
                return m_NoImage;
            }

            return GetImageForInventoryRecord(inventory);
        }

        private object GetImageForInventoryRecord(ErtsInventoryListViewObject listErtsInventoryViewObject)
        {
            // Partly delivered, discrepancy and released-awaiting-part-delivery share the
            // lorry-delete icon; each comparison builds a status row through its factory and casts
            // it to read the ID.
            if (listErtsInventoryViewObject.ErtsInventoryStatusID == ((ErtsInventoryStatusDataRow)ErtsInventoryStatusDataRow.GoodsPartiallyDeliveredAwaitingFurtherDelivery()).ErtsInventoryStatusID
                || listErtsInventoryViewObject.ErtsInventoryStatusID == ((ErtsInventoryStatusDataRow)ErtsInventoryStatusDataRow.GoodsDiscrepancy()).ErtsInventoryStatusID
                || listErtsInventoryViewObject.ErtsInventoryStatusID == ((ErtsInventoryStatusDataRow)ErtsInventoryStatusDataRow.ConsignmentReleaseAndAwaitingPartDelivery()).ErtsInventoryStatusID)
            {
                return Resources.LorryDeleteImage;
            }

            if (listErtsInventoryViewObject.ErtsInventoryStatusID == ((ErtsInventoryStatusDataRow)ErtsInventoryStatusDataRow.ConsignmentReleasedAndAwaitingDelivery()).ErtsInventoryStatusID)
            {
                return Resources.LorryGoImage;
            }

            return m_NoImage;
        }
        /// <summary>
        /// One 1×1 bitmap per converter, reused for every unmatched row and returned instead of
        /// null so the cell still receives an Image.
        /// </summary>
        private readonly Image m_NoImage = new Bitmap(1, 1);
    }
}
