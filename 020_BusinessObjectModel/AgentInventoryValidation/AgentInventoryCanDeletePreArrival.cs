/*
 * Decides whether a pre-arrival agent inventory may be deleted. CheckCanDelete clears the
 * instance's error list and runs three checks that read the stored record directly and add
 * failures tagged with rule names from AgentInventoryRuleConstants; the same list is returned. The
 * subordinate check asks each child for its own CanDeletePreArrival result and stops at the first
 * child that reports problems, so it adds at most one error however many children fail.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.AgentInventoryValidation
{
    internal class AgentInventoryCanDeletePreArrival
    {
        readonly AgentInventory m_InventoryRecord;
        readonly IList<IFailedValidationResult> m_Errors;

        public AgentInventoryCanDeletePreArrival(AgentInventory agentInventory)
        {
            m_InventoryRecord = agentInventory;
            m_Errors = new List<IFailedValidationResult>();
        }

        internal IList<IFailedValidationResult> CheckCanDelete()
        {
            m_Errors.Clear();
            CheckPreArrivalStatus();
            CheckCustomsStatus();
            CheckSubordinateRecords();
            return m_Errors;
        }

        /// <summary>
        /// A record flagged IsAgentPrearrival passes at once; otherwise it still passes when it has
        /// a shed and GetErtsBadgeByCodeAndLocationQuery finds a badge for the shed's code and the
        /// IATA port code of the shed's UN location.
        /// </summary>
        private void CheckPreArrivalStatus()
        {
            if (m_InventoryRecord.IsAgentPrearrival)
            {
                return;
            }

            // The shed null test comes first so the badge query never reads Code or UnLocation
            // from a missing shed.
            if (
                !m_InventoryRecord.Shed.IsBusinessObjectNull() &&
                !m_InventoryRecord.PersistenceManager.GetEntity<Badge>(
                     BadgeQueries.GetErtsBadgeByCodeAndLocationQuery(m_InventoryRecord.Shed.Code, m_InventoryRecord.Shed.UnLocation.IataPortCode))
                     .IsBusinessObjectNull())
            {
                return;
            }

            m_Errors.Add(new FailedValidationResult
                             {
                                 ErrorMessage = BusinessObjectStringResources.AgentInventoryValidationNotLocallyCreatedPreArrivalErrorMessage,
                                 ErrorType = FailedValidationType.Error,
                                 RuleName = AgentInventoryRuleConstants.AgentInventoryIsNotAPreArrivalRule
                             });
        }

        /// <summary>
        /// A missing customs status or the CX status passes; any other status fails under the
        /// existing-declaration rule name.
        /// </summary>
        private void CheckCustomsStatus()
        {
            if (m_InventoryRecord.CustomsStatus.IsNullEntity 
                || m_InventoryRecord.CustomsStatus == CustomsStatusDataRow.CX(m_InventoryRecord.PersistenceManager))
            {
                return;
            }

            m_Errors.Add(new FailedValidationResult
            {
                ErrorMessage = BusinessObjectStringResources.AgentInventoryValidationInvalidCustomsStatusErrorMessage,
                ErrorType = FailedValidationType.Error,
                RuleName = AgentInventoryRuleConstants.AgentInventoryHasExistingDeclarationRule
            });
        }

        /// <summary>
        /// Unlike the create validators, this walks every child, including ones marked IsDeleted.
        /// </summary>
        private void CheckSubordinateRecords()
        {

            if (m_InventoryRecord.AgentInventories.Count == 0)
            {
                return;
            }

            foreach (var subordinateAgentRecord in m_InventoryRecord.AgentInventories)
            {
                if (!CheckSubordinateCanBeDeleted(subordinateAgentRecord))
                {
                    return;
                }
            }
        }

        private bool CheckSubordinateCanBeDeleted(AgentInventory subordinateRecord)
        {
            if (subordinateRecord.CanDeletePreArrival().Count == 0)
            {
                return true;
            }

            m_Errors.Add(new FailedValidationResult
            {
                ErrorMessage = BusinessObjectStringResources.AgentInventoryPreArrivalConsolidationDeletionErrorMessage,
                ErrorType = FailedValidationType.Error,
                RuleName = AgentInventoryRuleConstants.AgentInventoryPreArrivalConsolidationCannotDeleteSubordinateRule
            });
            return false;
        }
    }
}
