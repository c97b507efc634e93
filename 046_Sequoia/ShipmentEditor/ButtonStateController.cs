using System.Data;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Client.Core.ShipmentEditor
{
    class ButtonStateController
    {
        private Shipment m_CurrentRecord;

        internal void SetCurrentRecord(Shipment shipment)
        {
            m_CurrentRecord = shipment;
        }

        // Finalising a shipment should only be available when:
        //   1. The current record is currently active (saved)
        //   2. The current record has one or more links to a job
        internal bool FinaliseRecordEnabled(object obj)
        {
            return
                !m_CurrentRecord.IsBusinessObjectNull() &&
                ((ShipmentDataRow)m_CurrentRecord).RowState != DataRowState.Added &&
                ((ShipmentDataRow)m_CurrentRecord).JobHeaders.Count > 0;
        }

        internal bool RecordFinalised(object obj)
        {
            return !m_CurrentRecord.IsBusinessObjectNull() && 
                ((ShipmentDataRow)m_CurrentRecord).ShipmentState != ShipmentStateDataRow.ShipmentFinalised(m_CurrentRecord.PersistenceManager) &&
                ((ShipmentDataRow)m_CurrentRecord).ShipmentState != ShipmentStateDataRow.FinalisationInProgress(m_CurrentRecord.PersistenceManager);
        }
    }
}
