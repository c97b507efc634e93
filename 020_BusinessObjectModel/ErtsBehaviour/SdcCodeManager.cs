/*
 * Tracks SDC code changes on one ERTS inventory record between saves. The first change snapshots
 * the record's SDC code and customs details, and UpdateErtsInventoryBeforeSave uses that snapshot
 * to restore or reset the record, then clears it. SdcCodeModified must therefore be called on each
 * change, and UpdateErtsInventoryBeforeSave once per save, in that order.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel.ErtsBehaviour
{
    using System;
    using CYRETIX.Sequoia.Common.Resources;

    internal class SdcCodeManager
    {
        public SdcCode OriginalSdcCode { get; set; }
        public CustomsStatus OriginalCustomsStatus { get; set; }
        public string OriginalStatusText { get; set; }
        public DateTime? OriginalStatusTime { get; set; }

        private readonly ErtsInventory m_RecordToManage;

        internal SdcCodeManager(ErtsInventory recordToManage)
        {
            m_RecordToManage = recordToManage;
        }

        /// <summary>
        /// Moving from a C or E code to anything else clears the customs status, summary text and
        /// time. Moving between two such codes, or between two other codes, leaves them alone.
        /// </summary>
        public void SdcCodeModified(SdcCode newValue, SdcCode oldValue)
        {
            StoreDetailsWhenSdcCodeModified();

            if (IsSdcCodeFreeCirculation(oldValue) && !IsSdcCodeFreeCirculation(newValue))
            {
                m_RecordToManage.CustomsStatus = m_RecordToManage.PersistenceManager.GetNullEntity<CustomsStatus>();
                m_RecordToManage.CustomsSummaryText = string.Empty;
                m_RecordToManage.CustomsSummaryTime = null;
            }
        }

        private static bool IsSdcCodeFreeCirculation(SdcCode codeToCheck)
        {
            if (BusinessObjectFunctions.IsBusinessObjectNull(codeToCheck)) return false;
            
            return codeToCheck.Code.Trim() == "C" || codeToCheck.Code.Trim() == "E";
        }

        private void StoreDetailsWhenSdcCodeModified()
        {
            // OriginalSdcCode doubles as the captured flag, so only the first change after a save
            // is recorded. For C then T then C, the snapshot holds C and its customs details.
            if (OriginalSdcCode != null) return;
            
            OriginalSdcCode = m_RecordToManage.SdcCode;
            OriginalCustomsStatus = m_RecordToManage.CustomsStatus;
            OriginalStatusText = m_RecordToManage.CustomsSummaryText;
            OriginalStatusTime = m_RecordToManage.CustomsSummaryTime;
        }

        public void UpdateErtsInventoryBeforeSave()
        {
            if (m_RecordToManage.ErtsInventoryStatus != ErtsInventoryStatusDataRow.AwaitingCreation(m_RecordToManage.PersistenceManager)
                && m_RecordToManage.ErtsInventoryStatus != ErtsInventoryStatusDataRow.AwaitingCreationAndSplit(m_RecordToManage.PersistenceManager))
            {
                // If the code has come back to its snapshot value, the customs details cleared by
                // SdcCodeModified are put back. Otherwise, a move away from C or E sets the status
                // to ConsignmentCreated. Records in AwaitingCreation or AwaitingCreationAndSplit
                // skip both steps.
                if (OriginalSdcCode != null && OriginalSdcCode == m_RecordToManage.SdcCode)
                    RestoreSdcCodeDetails();
                else
                    ResetErtsInventoryStatusIfConsignmentMovedFromFreeCirculationToNonFreeCirculation();
            }

            // Runs after the restore, so a record ending on C or E without children and without EC
            // gets EC, the summary text and the current time.
            UpdateFreeCirculationStatuses();
            // Cleared last so the next edit after this save takes a fresh snapshot.
            ClearStoredValues();
        }

        private void ResetErtsInventoryStatusIfConsignmentMovedFromFreeCirculationToNonFreeCirculation()
        {
            if (IsSdcCodeFreeCirculation(OriginalSdcCode) && !IsSdcCodeFreeCirculation(m_RecordToManage.SdcCode))
                m_RecordToManage.ErtsInventoryStatus = ErtsInventoryStatusDataRow.ConsignmentCreated(m_RecordToManage.PersistenceManager);
        }

        private void UpdateFreeCirculationStatuses()
        {
            var code = m_RecordToManage.SdcCode.Code.Trim();

			if (code != "E" && code != "C") return;

			if (m_RecordToManage.CustomsStatus != CustomsStatusDataRow.EC(m_RecordToManage.PersistenceManager)
                && !m_RecordToManage.HasChildren)
			{
				m_RecordToManage.CustomsStatus = CustomsStatusDataRow.EC(m_RecordToManage.PersistenceManager);
				m_RecordToManage.CustomsSummaryText = BusinessObjectStringResources.EcStatusSummaryText;
				m_RecordToManage.CustomsSummaryTime = DateTime.Now;
			}
        }

		private void ClearStoredValues()
        {
            OriginalSdcCode = null;
            OriginalCustomsStatus = null;
            OriginalStatusText = null;
            OriginalStatusTime = null;
        }

        private void RestoreSdcCodeDetails()
        {
            m_RecordToManage.CustomsStatus = OriginalCustomsStatus;
            m_RecordToManage.CustomsSummaryText = OriginalStatusText;
            m_RecordToManage.CustomsSummaryTime = OriginalStatusTime;
        }
    }
}
