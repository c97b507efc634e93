/*
 * Decides whether a removal can be created for an agent inventory consignment, and can turn the
 * outcome into one readable message. CheckSuitability clears the instance's list, runs six checks
 * in a fixed order and returns that same list; each check adds at most one failure and none stops
 * the others. BuildErrorMessage reads whatever the last CheckSuitability call left, so it must
 * come afterwards; before any check it returns an empty string. Several checks mirror the
 * declaration validator but accept a different set of customs statuses and use removal messages.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Common.Validation;
using System.Text;

namespace CYRETIX.Sequoia.BusinessObjectModel.AgentInventoryValidation
{
    internal class AgentInventoryCanCreateRemoval
    {
        readonly AgentInventory m_InventoryRecord;
        /// <summary>
        /// Shared by CheckSuitability and BuildErrorMessage; a second CheckSuitability call clears
        /// it, changing both a list a caller already holds and the next built message.
        /// </summary>
        readonly IList<IFailedValidationResult> m_Errors;

        public AgentInventoryCanCreateRemoval(AgentInventory inventoryRecord)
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

        private static void GetAgentInventoryErrors(AgentInventory recordToValidate, ICollection<IFailedValidationResult> errors)
        {
            ValidateCustomsStatus(recordToValidate, errors);
            ValidatePreArrival(recordToValidate, errors);
            ValidatePiecesExpected(recordToValidate, errors);
            ValidateSdcCode(recordToValidate, errors);
            ValidateExistingDeclaration(recordToValidate, errors);
            ValidateSubordinateRecords(recordToValidate, errors);
        }

     
        #region Subordinate Records

        /// <summary>
        /// Only children not flagged IsDeleted count; any remaining live subordinate blocks the
        /// removal.
        /// </summary>
        private static void ValidateSubordinateRecords(AgentInventory recordToValidate, ICollection<IFailedValidationResult> errors)
        {
            // Ignore records marked for deletion
            var countOfSubordinateRecords = recordToValidate.AgentInventories.Where(agentInventory => agentInventory.IsDeleted == false).Count();

            if (countOfSubordinateRecords == 0)
            {
                return;
            }

            errors.Add(new FailedValidationResult
            {
                ErrorMessage = BusinessObjectStringResources.AgentInventoryRemovalConsignmentHasSubordinateRecords,
                ErrorType = FailedValidationType.Error
            });
        }
        #endregion Subordinate Records

        #region Declaration

        /// <summary>
        /// Looks up a SAD header under the master UCR generated from the record; if one exists a
        /// declaration is already associated and the removal is refused.
        /// </summary>
        private static void ValidateExistingDeclaration(AgentInventory recordToValidate, ICollection<IFailedValidationResult> errors)
        {
            var masterReference = recordToValidate.GenerateMasterUcr();
            // Uses GetEntity's default query strategy, whereas the declaration validator forces
            // DataSourceOnly for the same lookup.
            if (recordToValidate.PersistenceManager.GetEntity<SadHeader>(SadHeaderQueries.GetSadHeaderByMasterUcr(masterReference)).IsBusinessObjectNull())
            {
                return;
            }

            errors.Add(new FailedValidationResult
            {
                ErrorMessage = BusinessObjectStringResources.AgentInventoryRemovalConsignmentHasAssociatedDeclaration,
                ErrorType = FailedValidationType.Error
            });
        }
        #endregion Declaration
       
        #region Customs Status

        /// <summary>
        /// Passes when the status code is blank or the status is CX or EC; any other set status
        /// adds the error.
        /// </summary>
        private static void ValidateCustomsStatus(AgentInventory recordToValidate, ICollection<IFailedValidationResult> errors)
        {
            if (!string.IsNullOrEmpty(recordToValidate.CustomsStatus.Code) &&
                recordToValidate.CustomsStatus != CustomsStatusDataRow.CX(recordToValidate.PersistenceManager) 
                && recordToValidate.CustomsStatus != CustomsStatusDataRow.EC(recordToValidate.PersistenceManager))
            {
                errors.Add(new FailedValidationResult
                                {
                                    ErrorMessage = BusinessObjectStringResources.AgentInventoryRemovalConsignmentCannotBemovedDueToCustomsStatus,
                                    ErrorType = FailedValidationType.Error
                                });
            }
        }
        #endregion Customs Status

        #region PreArrival

        /// <summary>
        /// A null IsPreArrival is treated like false; only an explicit true adds the pre-arrival
        /// failure.
        /// </summary>
        private static void ValidatePreArrival(AgentInventory recordToValidate, ICollection<IFailedValidationResult> errors)
        {
            if (recordToValidate.IsPreArrival.HasValue)
            {
                if (recordToValidate.IsPreArrival.Value)
                {
                    errors.Add(new FailedValidationResult
                    {
                        ErrorMessage = BusinessObjectStringResources.AgentInventoryRemovalConsignmentIsPreArrival
                    });
                }
            }
        }
        #endregion PreArrival

        #region Pieces Expected

        /// <summary>
        /// A null count passes and so does 1 or more; a value below 1, such as 0 or -2, adds the
        /// NPX-is-zero message.
        /// </summary>
        private static void ValidatePiecesExpected(AgentInventory recordToValidate, ICollection<IFailedValidationResult> errors)
        {
            if (recordToValidate.PiecesExpected < 1 && recordToValidate.PiecesExpected != null)
            {
                errors.Add(new FailedValidationResult
                                {
                                    ErrorMessage = BusinessObjectStringResources.AgentInventoryRemovalConsignmentNpxIsZero
                                });
            }
        }
        #endregion Pieces Expected

        #region Sdc Code

        /// <summary>
        /// Takes AgentInventoryDataRow, which the AgentInventory passed in satisfies. As in the
        /// declaration check, an exact "C" or "E" fails with the code in the message, "M" fails
        /// only when Status1Set has no value, and other codes pass.
        /// </summary>
        private static void ValidateSdcCode(AgentInventoryDataRow recordToValidate, ICollection<IFailedValidationResult> errors)
        {
            if (recordToValidate.SdcCode.Code == "C")
            {
                errors.Add(new FailedValidationResult
                               {
                                   ErrorMessage = string
                                       .Format(BusinessObjectStringResources.AgentInventoryRemovalConsignmentSDCCodeIsX, "C")
                               });
            }

            if (recordToValidate.SdcCode.Code == "E")
            {
                errors.Add(new FailedValidationResult
                               {
                                   ErrorMessage = string
                                       .Format(BusinessObjectStringResources.AgentInventoryRemovalConsignmentSDCCodeIsX, "E")
                               });
            }

            if (recordToValidate.SdcCode.Code == "M")
            {
                if (recordToValidate.Status1Set.HasValue == false)
                {
                    errors.Add(new FailedValidationResult
                                   {
                                       ErrorMessage = BusinessObjectStringResources.AgentInventoryRemovalConsignmentSDCCodeMAndStatus1NotSet
                                   });
                }
            }
        }
        #endregion Sdc Code

        /// <summary>
        /// Returns an empty string when the last check found nothing; otherwise the heading
        /// resource, a line break, then each message on its own line prefixed with " -- ". For two
        /// errors A and B the result is the heading, an empty line, " -- A" and " -- B", because
        /// every entry starts with its own line break after the heading's.
        /// </summary>
        internal string BuildErrorMessage()
        {
            if (m_Errors.Count == 0)
            {
                return string.Empty;
            }

            var errorMessageBuilder = new StringBuilder(BusinessObjectStringResources.AgentInventoryRemovalCannotCreateBecause);
            errorMessageBuilder.Append(System.Environment.NewLine);
            foreach (var currentError in m_Errors)
            {
                errorMessageBuilder.Append(System.Environment.NewLine);
                errorMessageBuilder.AppendFormat(" -- {0}", currentError.ErrorMessage);
            }

            return errorMessageBuilder.ToString();
        }
    }
}
