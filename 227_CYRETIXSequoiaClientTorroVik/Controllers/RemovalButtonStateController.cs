/*
 * Decides whether the print and send buttons for a removal are enabled, using the removal stored
 * by SetRemovalToManage. Printing is allowed only when the linked inventory's customs status is
 * CA, CW or CT. Sending is allowed only when the status is none of them. Both return false when
 * the removal is a null business object.
 */
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Client.TorroVik.Controllers
{
    internal class RemovalButtonStateController
    {
        private Removal m_Removal;

        public void SetRemovalToManage(Removal removal)
        {
            m_Removal = removal;
        }

        /// <summary>
        /// The parameter is not read; the result depends only on the stored removal and its
        /// inventory's status.
        /// </summary>
        internal bool PrintC1ReportButtonEnabled(object parameter)
        {
            if (m_Removal.IsBusinessObjectNull())
                return false;

            var inventory = m_Removal.Declaration.AgentInventory;
            return inventory.CustomsStatus == CustomsStatusDataRow.CA(m_Removal.PersistenceManager)
                    || inventory.CustomsStatus == CustomsStatusDataRow.CW(m_Removal.PersistenceManager)
                    || inventory.CustomsStatus == CustomsStatusDataRow.CT(m_Removal.PersistenceManager);
        }

        internal bool SendButtonEnabled(object parameter)
        {
            return !m_Removal.IsBusinessObjectNull() 
                && m_Removal.Declaration.AgentInventory.CustomsStatus != CustomsStatusDataRow.CA(m_Removal.PersistenceManager)
                && m_Removal.Declaration.AgentInventory.CustomsStatus != CustomsStatusDataRow.CW(m_Removal.PersistenceManager)
                && m_Removal.Declaration.AgentInventory.CustomsStatus != CustomsStatusDataRow.CT(m_Removal.PersistenceManager);
        }
    }
}
