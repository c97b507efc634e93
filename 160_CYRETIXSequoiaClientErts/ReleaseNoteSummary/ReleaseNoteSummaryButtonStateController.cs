/*
 * Decides whether the release note summary buttons are enabled. Each button predicate returns
 * false while the editor is locked; apart from the new release note button, each also needs a row
 * list that is not null and not empty. SetViewMode sets the lock and must be called when the mode
 * changes for the predicates to reflect it.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Client.Erts.ConsignmentEditor;
using FensaFen.Common.EntityModel;

namespace CYRETIX.Sequoia.Client.Erts.ReleaseNoteSummary
{
    internal class ReleaseNoteSummaryButtonStateController
    {
        /// <summary>
        /// False until SetViewMode is first called, so every button starts unlocked.
        /// </summary>
        private bool m_EditorLocked;

        #region Dependency property delegates

        internal bool OpenEnabled(List<ReleaseNoteSummaryDataRow> dataRows)
        {
            if (m_EditorLocked) return false;
            
            return dataRows != null && dataRows.Count > 0;
        }

        internal bool PrintEnabled(List<ReleaseNoteSummaryDataRow> dataRows)
        {
            if (m_EditorLocked) return false;

            return dataRows != null && dataRows.Count > 0;
        }

        internal bool DeliverEnabled(object dataRows)
        {
            if (m_EditorLocked) return false;

            // The argument is untyped, so anything other than a non-empty list of summary rows
            // disables delivery.
            return dataRows != null && dataRows is List<ReleaseNoteSummaryDataRow> && ((List<ReleaseNoteSummaryDataRow>)dataRows).Count > 0;
        }

        internal bool DeleteEnabled(List<ReleaseNoteSummaryDataRow> dataRows)
        {
            if (m_EditorLocked) return false;

            return dataRows != null && dataRows.Count > 0;
        }

        internal bool NewReleaseNoteEnabled(object arg)
        {
            // Needs no selection, only an unlocked editor.
            return !m_EditorLocked;
        }

        #endregion

        #region State transitions

        internal void SetViewMode(ErtsConsignmentViewMode viewMode)
        {
            // The four locked modes lock the editor and any other mode unlocks it.
            if (viewMode == ErtsConsignmentViewMode.LockedBasic ||
                viewMode == ErtsConsignmentViewMode.LockedMaster ||
                viewMode == ErtsConsignmentViewMode.LockedHouse ||
                viewMode == ErtsConsignmentViewMode.LockedSplit)
                m_EditorLocked = true;
            else
                m_EditorLocked = false;
        }

 
        #endregion
    }
}
