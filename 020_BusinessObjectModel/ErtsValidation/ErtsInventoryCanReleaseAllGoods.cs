/*
 * Gathers the reasons an ErtsInventory cannot have all its goods released and formats them as one
 * message. CheckSuitability clears the shared list and runs three independent checks: customs
 * status, pieces (status 1) and the Status2Set flag. A record can therefore collect up to three
 * errors. BuildErrorMessage formats whatever the last CheckSuitability left in the list, and
 * returns an empty string when the list is empty or has not yet been filled.
 */
using System.Collections.Generic;
using System.Text;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.ErtsValidation
{
    internal class ErtsInventoryCanReleaseAllGoods
    {
        private readonly ErtsInventory m_InventoryRecord;
        /// <summary>
        /// The list is reused between calls: the one handed out by CheckSuitability is the same
        /// instance and is cleared on the next call.
        /// </summary>
        private IList<IFailedValidationResult> m_Errors;

        public ErtsInventoryCanReleaseAllGoods(ErtsInventory inventoryRecordToValidate)
        {
            m_InventoryRecord = inventoryRecordToValidate;
            m_Errors = new List<IFailedValidationResult>();
        }

        internal IList<IFailedValidationResult> CheckSuitability()
        {
            m_Errors.Clear();

            GetCustomsStatusErrors(m_InventoryRecord, m_Errors);
            GetStatus1Errors(m_InventoryRecord, m_Errors);
            GetStatus2Errors(m_InventoryRecord, m_Errors);

            return m_Errors;
        }

        private static void GetCustomsStatusErrors(ErtsInventory inventoryRecord, IList<IFailedValidationResult> errors)
        {
            // A customs status equal to any of the CC, CW, CB or CT rows passes at once; only
            // otherwise is the SDC code consulted.
            if (inventoryRecord.CustomsStatus == CustomsStatusDataRow.CC(inventoryRecord.PersistenceManager))
            {
                return;
            }

            if (inventoryRecord.CustomsStatus == CustomsStatusDataRow.CW(inventoryRecord.PersistenceManager))
            {
                return;
            }

            if (inventoryRecord.CustomsStatus == CustomsStatusDataRow.CB(inventoryRecord.PersistenceManager))
            {
                return;
            }

            if (inventoryRecord.CustomsStatus == CustomsStatusDataRow.CT(inventoryRecord.PersistenceManager))
            {
                return;
            }

            // A trimmed SDC code of "C" or "E" also passes. Any other combination of status and
            // code adds the customs-status error.
            if (inventoryRecord.SdcCode.Code.Trim() == "C" || inventoryRecord.SdcCode.Code.Trim() == "E")
            {
                return;
            }

            errors.Add(new FailedValidationResult
                           {
                               ErrorMessage = BusinessObjectStringResources.ErtsInventoryCustomsStatusProhibitsReleasingAllGoods
                           });
        }

        private static void GetStatus1Errors(ErtsInventory inventoryRecord, IList<IFailedValidationResult> errors)
        {
            if (inventoryRecord.PiecesExpected.HasValue)
            {
                // Passes only when PiecesExpected has a value equal to PiecesReceived. For
                // example, 4 expected and 4 received passes, 4 and 3 fails, and a null
                // PiecesExpected always fails.
                if (inventoryRecord.PiecesExpected.Value == inventoryRecord.PiecesReceived)
                {
                    return;
                }
            }
            
            errors.Add(new FailedValidationResult
                           {
                               ErrorMessage =
                                   BusinessObjectStringResources.ErtsInventoryStatus1ProhibitsReleasingAllGoods
                           });
        }

        private static void GetStatus2Errors(ErtsInventory inventoryRecord, IList<IFailedValidationResult> errors)
        {
            // Only a Status2Set value of true passes; both false and null add the status 2 error.
            if (inventoryRecord.Status2Set.HasValue)
            {
                if (inventoryRecord.Status2Set.Value)
                {
                    return;
                }
            }
            
            errors.Add(new FailedValidationResult
                           {
                               ErrorMessage =
                                   BusinessObjectStringResources.ErtsInventoryStatus2ProhibitsReleasingAllGoods
                           });
        }

        internal string BuildErrorMessage()
        {
            if (m_Errors.Count == 0)
            {
                return string.Empty;
            }

            // Uses the same layout as the removal message: a header, a line break, then one " -- "
            // line per error after a further line break.
            var errorBuilder = new StringBuilder(BusinessObjectStringResources.ErtsInventoryCannotReleaseAllGoodsBecause);
            errorBuilder.Append(System.Environment.NewLine);

            foreach (IFailedValidationResult error in m_Errors)
            {
                errorBuilder.Append(System.Environment.NewLine);
                errorBuilder.AppendFormat(" -- {0}", error.ErrorMessage);
            }

            return errorBuilder.ToString();
        }
    }
}
