// ReSharper disable CheckNamespace

namespace CYRETIX.Sequoia.Client.Erts.DeliverySummary
// ReSharper restore CheckNamespace
{
    using System.Collections.Generic;

    using CYRETIX.Sequoia.Client.Erts.ConsignmentEditor;

    /// <summary>
    /// Keeps a locked flag set from the consignment view mode and uses it to decide whether the
    /// open-delivery command may run.
    /// </summary>
    internal class DeliverySummaryButtonStateController
    {
        private bool m_EditorLocked;

        /// <summary>
        /// Serves as the command's can-execute test. It is false whenever the editor is locked.
        /// Otherwise it is true only for a non-null list with at least one row, so null or empty
        /// gives false.
        /// </summary>
        internal bool OpenEnabled(List<DeliverySummaryDataRow> dataRows)
        {
            if (m_EditorLocked)
            {
                return false;
            }

            return dataRows != null && dataRows.Count > 0;
        }

        /// <summary>
        /// Any of the four Locked modes sets the flag and every other mode clears it, so the last
        /// call decides the state.
        /// </summary>
        internal void SetViewMode(ErtsConsignmentViewMode viewMode)
        {
            if (viewMode == ErtsConsignmentViewMode.LockedBasic ||
                viewMode == ErtsConsignmentViewMode.LockedMaster ||
                viewMode == ErtsConsignmentViewMode.LockedHouse ||
                viewMode == ErtsConsignmentViewMode.LockedSplit)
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
