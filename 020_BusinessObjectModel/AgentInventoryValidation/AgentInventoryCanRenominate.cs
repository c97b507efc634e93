/*
 * Decides whether an agent inventory may be renominated, which here depends only on its customs
 * status. CheckSuitability clears the instance's list, runs the single check and returns that same
 * list, so an empty result means renomination may proceed.
 */
using CYRETIX.Sequoia.BusinessObjectModel.Validation;
using CYRETIX.Sequoia.Common.Validation;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;

namespace CYRETIX.Sequoia.BusinessObjectModel.AgentInventoryValidation
{
    internal class AgentInventoryCanRenominate
    {
        private AgentInventory m_InventoryRecord;
        private List<IFailedValidationResult> m_Errors;

        public AgentInventoryCanRenominate(AgentInventory inventoryRecord)
        {
            m_InventoryRecord = inventoryRecord;
            m_Errors = new List<IFailedValidationResult>();
        }

        internal IList<IFailedValidationResult> CheckSuitability()
        {
            m_Errors.Clear();
            GetAgentInventoryErrors(m_InventoryRecord, m_Errors);
            return m_Errors;
        }

        private static void GetAgentInventoryErrors(AgentInventory inventory, ICollection<IFailedValidationResult> errors)
        {
            CheckCustomsStatus(inventory, errors);
        }

        /// <summary>
        /// A blank status code passes, as do CX and EC, both fetched through the record's
        /// persistence manager; any other status adds exactly one renomination error.
        /// </summary>
        private static void CheckCustomsStatus(AgentInventory agentInventory, ICollection<IFailedValidationResult> errors)
        {
            if (!string.IsNullOrEmpty(agentInventory.CustomsStatus.Code) && 
                agentInventory.CustomsStatus != CustomsStatusDataRow.CX(agentInventory.PersistenceManager) && 
                agentInventory.CustomsStatus != CustomsStatusDataRow.EC(agentInventory.PersistenceManager))
            {
                errors.Add(new FailedValidationResult
                {
                    ErrorMessage = BusinessObjectStringResources.AgentInventoryRenominationErrorMessage,
                    ErrorType = FailedValidationType.Error
                });
            }
        }
    }
}
