/*
 * Decides whether the receipt summary's print, preview, add and amend buttons are enabled. It
 * works from a lock flag set through SetViewMode and the record given to SetCurrentRecord. Any of
 * the four locked view modes disables every button.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Erts.ConsignmentEditor;

namespace CYRETIX.Sequoia.Client.Erts.ReceiptsSummary
{
    public class ReceiptSummaryButtonStateController
    {
        private bool m_EditorLocked = false;
        private ErtsInventory m_CurrentRecord;

        internal void SetCurrentRecord(ErtsInventory ertsInventory)
        {
            m_CurrentRecord = ertsInventory;
        }

        internal bool PrintEnabled(List<ReceiptSummaryDataRow> dataRows)
        {
            return !m_EditorLocked && dataRows != null && dataRows.Count > 0;
        }

        internal bool PreviewEnabled(List<ReceiptSummaryDataRow> dataRows)
        {
            return !m_EditorLocked && dataRows != null && dataRows.Count > 0;
        }

        internal bool AddReceiptEnabled(object parameter)
        {
            return !m_EditorLocked;
        }

        internal bool AmendReceiptsEnabled(object dataRows)
        {
            // Amend is also refused when there is no current record or when the record has child
            // inventories.
            if (m_EditorLocked
                || dataRows == null
                || m_CurrentRecord.IsBusinessObjectNull()
                || m_CurrentRecord.ChildErtsInventories.Count > 0) return false;
            // List<T> is invariant, so a List<ReceiptSummaryDataRow> fails this interface-list
            // test and needs the second check; any other collection type, such as an array, leaves
            // the button disabled.
            var amendButtonShouldBeEnabled = dataRows is List<IReceiptSummaryDataRow> && (dataRows as List<IReceiptSummaryDataRow>).Count > 0;
            if (amendButtonShouldBeEnabled == false) amendButtonShouldBeEnabled = dataRows is List<ReceiptSummaryDataRow> && (dataRows as List<ReceiptSummaryDataRow>).Count > 0;
            return amendButtonShouldBeEnabled;
        }

        public void SetViewMode(ErtsConsignmentViewMode viewMode)
        {
            // Every mode outside these four, None included, clears the lock.
            if (viewMode == ErtsConsignmentViewMode.LockedBasic 
                || viewMode == ErtsConsignmentViewMode.LockedMaster 
                || viewMode == ErtsConsignmentViewMode.LockedHouse 
                || viewMode == ErtsConsignmentViewMode.LockedSplit)
            {
                m_EditorLocked = true;
            }
            else
            {
                m_EditorLocked = false;
            }
        }
    }
}
