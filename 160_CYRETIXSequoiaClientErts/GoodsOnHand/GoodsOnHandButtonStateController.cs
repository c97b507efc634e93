/*
 * Decides whether the goods-on-hand open, print and preview actions are available. SetViewMode
 * sets a single lock flag for the four locked view modes and clears it for all others; while the
 * flag is set, every action is disabled. Otherwise open needs a non-null inventory whose category
 * is the master consignment category, and print and preview need at least one row.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Erts.ConsignmentEditor;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Client.Erts.GoodsOnHand
{
    internal class GoodsOnHandButtonStateController
    {
        private bool m_EditorLocked;

        internal bool OpenEnabled(ErtsInventory ertsInventory)
        {
            if(m_EditorLocked)
                return false;
            if (BusinessObjectFunctions.IsBusinessObjectNull(ertsInventory))
                return false;
            // Compares against the master category row fetched through the inventory's own
            // persistence manager.
            return (ertsInventory.ConsignmentCategory == ConsignmentCategoryDataRow.MasterConsignment(ertsInventory.PersistenceManager));
        }

        internal bool PrintEnabled(List<GoodsOnHandDataRow> dataRows)
        {
            if (m_EditorLocked)
                return false;
            // A null list throws here rather than returning false.
            return dataRows.Count > 0;
        }

        internal bool PreviewEnabled(List<GoodsOnHandDataRow> dataRows)
        {
            if (m_EditorLocked)
                return false;
            return dataRows.Count > 0;
        }

        internal void SetViewMode(ErtsConsignmentViewMode viewMode)
        {
            if(viewMode == ErtsConsignmentViewMode.LockedBasic
                || viewMode == ErtsConsignmentViewMode.LockedMaster
                || viewMode == ErtsConsignmentViewMode.LockedHouse
                || viewMode == ErtsConsignmentViewMode.LockedSplit)
            {
                m_EditorLocked = true;
            }else
            {
                m_EditorLocked = false;
            }
        }
    }
}
