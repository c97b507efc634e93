/*
 * Collects the reasons an ErtsInventory cannot be the subject of an inter-shed removal to a given
 * shed, then formats them into one message. The record is fixed at construction. CheckSuitability
 * clears the shared error list, runs the inventory checks and then the shed checks into it, and
 * returns that same list. BuildErrorMessage reads the list left by the last CheckSuitability call,
 * so it reports nothing unless called after it. Checks only add messages and none stops the
 * others, except that a missing shed skips the location comparison.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.ErtsValidation
{
    internal class ErtsInventoryCanCreateInterShedRemoval
    {
        private readonly ErtsInventory m_InventoryRecord;
        /// <summary>
        /// One list is reused across calls, so a list returned earlier by CheckSuitability is
        /// cleared and refilled by the next call.
        /// </summary>
        private IList<IFailedValidationResult> m_Errors;

        public ErtsInventoryCanCreateInterShedRemoval(ErtsInventory inventoryRecord)
        {
            m_InventoryRecord = inventoryRecord;
            m_Errors = new List<IFailedValidationResult>();
        }

        internal IList<IFailedValidationResult> CheckSuitability(Shed removalDestination)
        {
            m_Errors.Clear();

            GetErtsInventoryErrors(m_InventoryRecord, m_Errors);
            GetShedErrors(m_InventoryRecord, removalDestination, m_Errors);

            return m_Errors;
        }

        private static void GetErtsInventoryErrors(ErtsInventory recordToValidate, IList<IFailedValidationResult> errors)
        {
            // An empty or null customs status code raises no error; any other status that differs
            // from the CX row does.
            if (!string.IsNullOrEmpty(recordToValidate.CustomsStatus.Code))
            {
                if (recordToValidate.CustomsStatus != CustomsStatusDataRow.CX(recordToValidate.PersistenceManager))
                {
                    errors.Add(new FailedValidationResult
                                   {
                                       ErrorMessage =
                                           BusinessObjectStringResources.InterShedRemovalConsignmentCannotBemovedDueToCustomsStatus
                                   });
                }
            }

            if (!recordToValidate.FlightDate.HasValue)
            {
                errors.Add(new FailedValidationResult
                               {
                                   ErrorMessage = BusinessObjectStringResources.InterShedRemovalConsignmentIsPreArrival
                               });
            }

            if (recordToValidate.ErtsInventoryStatus == ErtsInventoryStatusDataRow.AwaitingCreation(recordToValidate.PersistenceManager) ||
                recordToValidate.ErtsInventoryStatus == ErtsInventoryStatusDataRow.TransmissionFailed(recordToValidate.PersistenceManager))
            {
                errors.Add(new FailedValidationResult
                               {
                                   ErrorMessage = BusinessObjectStringResources.InterShedRemovalConsignmentNotYetCreated
                               });
            }

            // Null is excluded explicitly, although the lifted < comparison is already false for
            // null. A count of 0 or any negative count adds the NPX-is-zero message.
            if (recordToValidate.PiecesExpected < 1 && recordToValidate.PiecesExpected.HasValue)
            {
                errors.Add(new FailedValidationResult
                               {
                                   ErrorMessage = BusinessObjectStringResources.InterShedRemovalConsignmentNpxIsZero
                               });
            }

            // Any child inventory at all, even a single one, adds the
            // multiple-matching-consignments error.
            if (recordToValidate.ChildErtsInventories.Count > 0)
            {
                errors.Add(new FailedValidationResult
                               {
                                   ErrorMessage =
                                       BusinessObjectStringResources.InterShedRemovalMultipleMatchingConsignmentsFound
                               });
            }
        }

        private static void GetShedErrors(ErtsInventory recordToValidate, Shed removalDestination,
                                          IList<IFailedValidationResult> errors)
        {
            // With no destination shed there is nothing to compare against, so the method returns
            // after adding the error instead of reading removalDestination.UnLocation.
            if (removalDestination.IsBusinessObjectNull())
            {
                errors.Add(new FailedValidationResult
                               {
                                   ErrorMessage = BusinessObjectStringResources.InterShedRemovalNoRemovalShedSpecified
                               });
                return;
            }

            // The shed's UnLocation must carry the same IataPortCode as the UnLocation of the
            // record's Badge.
            if (recordToValidate.Badge.UnLocation.IataPortCode != removalDestination.UnLocation.IataPortCode)
            {
                errors.Add(new FailedValidationResult
                               {
                                   ErrorMessage = BusinessObjectStringResources.InterShedRemovalShedNotAtUserLocation
                               });
            }
        }

        internal string BuildErrorMessage()
        {
            if (m_Errors.Count == 0)
            {
                return string.Empty;
            }

            // With two errors, the output is the header and a line break, then for each error a
            // further line break and " -- " before its message. This leaves a blank line between
            // the header and the first item.
            var errorBuilder = new StringBuilder(BusinessObjectStringResources.InterShedRemovalCannotCreateBecause);
            errorBuilder.Append(Environment.NewLine);

            foreach (IFailedValidationResult error in m_Errors)
            {
                errorBuilder.Append(Environment.NewLine);
                errorBuilder.AppendFormat(" -- {0}", error.ErrorMessage);
            }

            return errorBuilder.ToString();
        }
    }
}
