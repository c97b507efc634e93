/*
 * Decides whether an agent inventory consignment may have a declaration raised against it, by
 * running six independent checks and collecting a failure for each one that objects.
 * CheckSuitability clears the list held by the instance, then GetAgentInventoryErrors runs the
 * checks in a fixed order, each appending at most one error, and the same list is returned. No
 * check stops the others, so one record can yield several errors, listed in the order the checks
 * run. An empty list means every check passed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.BusinessObjectModel.Validation;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Common.Validation;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel.AgentInventoryValidation
{
    internal class AgentInventoryCanCreateDeclaration
    {
        private readonly AgentInventory m_InventoryRecord;
        /// <summary>
        /// The one list this instance reuses across calls; CheckSuitability hands it back directly,
        /// so a result a caller still holds is cleared and refilled by the next call.
        /// </summary>
        private readonly List<IFailedValidationResult> m_Errors;

        public AgentInventoryCanCreateDeclaration(AgentInventory inventoryRecord)
        {
            m_InventoryRecord = inventoryRecord;
            m_Errors = new List<IFailedValidationResult>();
        }

        /// <summary>
        /// Clears the list first so repeated calls do not pile up duplicate errors from earlier
        /// runs.
        /// </summary>
        internal IList<IFailedValidationResult> CheckSuitability()
        {
            m_Errors.Clear();
            GetAgentInventoryErrors(m_InventoryRecord, m_Errors);
            return m_Errors;
        }

        static void GetAgentInventoryErrors(AgentInventory inventory, ICollection<IFailedValidationResult> errors)
        {
            CheckExistingDeclaration(inventory, errors);
            CheckExistingRemoval(inventory, errors);
            CheckCustomsStatus(inventory, errors);
            CheckSdcCode(inventory, errors);
            CheckSubordinateRecords(inventory, errors);
            CheckThroughTransitConsignment(inventory, errors);
        }

        /// <summary>
        /// Fails only when both locations are present and LocationCompatibility rejects the pair
        /// for a declaration; a missing destination or receipt location skips the check rather than
        /// failing it.
        /// </summary>
        private static void CheckThroughTransitConsignment(AgentInventory recordToValidate, ICollection<IFailedValidationResult> errors)
        {
            if (recordToValidate.DestinationUnLocation.IsBusinessObjectNull() || recordToValidate.ReceiptUnLocation.IsBusinessObjectNull())
            {
                return;
            }

            if (new LocationCompatibility().CheckCompatibilityForDeclaration(recordToValidate.DestinationUnLocation, recordToValidate.ReceiptUnLocation))
            {
                return;
            }

            // this is through transit 
            errors.Add(new FailedValidationResult
                           {
                               ErrorMessage = Properties.Resources.AgentInventoryDeclarationConsignmentIsThroughTransitErrorMessage,
                               ErrorType = FailedValidationType.Error
                           });
        }

        /// <summary>
        /// Rebuilds the master UCR from the record and looks for a SAD header filed under it;
        /// finding one means a declaration already exists, which raises an error.
        /// </summary>
        private static void CheckExistingDeclaration(AgentInventory recordToValidate, ICollection<IFailedValidationResult> errors)
        {
            var masterRef = recordToValidate.GenerateMasterUcr();
            // Passes QueryStrategy.DataSourceOnly, unlike the matching lookup in the removal
            // validator, which uses the default strategy.
            if (recordToValidate.PersistenceManager.GetEntity<SadHeader>(SadHeaderQueries.GetSadHeaderByMasterUcr(masterRef), QueryStrategy.DataSourceOnly).IsBusinessObjectNull())
            {
                return;
            }

            errors.Add(new FailedValidationResult
                           {
                               ErrorMessage = BusinessObjectStringResources.AgentInventoryDeclarationConsignmentHasExistingDeclaration,
                               ErrorType = FailedValidationType.Error
                           });
        }

        /// <summary>
        /// Reaches the removal through the record's Declaration; any non-null removal there blocks
        /// a new declaration.
        /// </summary>
        private static void CheckExistingRemoval(AgentInventory recordToValidate, ICollection<IFailedValidationResult> errors)
        {
            if (recordToValidate.Declaration.Removal.IsBusinessObjectNull())
            {
                return;
            }

            errors.Add(new FailedValidationResult
                           {
                               ErrorMessage = BusinessObjectStringResources.AgentInventoryDeclarationConsignmentHasAssociatedRemoval,
                               ErrorType = FailedValidationType.Error
                           });
        }

        /// <summary>
        /// A blank status code counts as no status and passes; a set code passes only when it is
        /// the CX status, and every other status adds the associated-entry error.
        /// </summary>
        private static void CheckCustomsStatus(AgentInventory recordToValidate, ICollection<IFailedValidationResult> errors)
        {
           
            if (!string.IsNullOrEmpty(recordToValidate.CustomsStatus.Code))
            {
                // The CX row is obtained through the record's own persistence manager before the
                // comparison.
                if (recordToValidate.CustomsStatus == CustomsStatusDataRow.CX(recordToValidate.PersistenceManager))
                {
                    return;
                }
                
                errors.Add(new FailedValidationResult
                               {
                                   ErrorMessage = BusinessObjectStringResources.AgentInventoryDeclarationConsignmentHasAnAssociatedEntry,
                                   ErrorType = FailedValidationType.Error
                               });
            }
        }

        /// <summary>
        /// Codes are matched exactly with ==: "C" and "E" always fail, with the code inserted into
        /// the message; "M" fails only when Status1Set has no value; any other code passes. For
        /// example, code "M" with Status1Set null adds one error, while "M" with a value adds none.
        /// </summary>
        private static void CheckSdcCode(AgentInventory recordToValidate, ICollection<IFailedValidationResult> errors)
        {
            if (recordToValidate.SdcCode.Code == "C")
            {
                errors.Add(new FailedValidationResult
                               {
                                   ErrorMessage = string
                                       .Format(BusinessObjectStringResources.AgentInventoryDeclarationConsignmentSdcCodeIsX, "C"),
                                   ErrorType = FailedValidationType.Error
                               });
            }

            if (recordToValidate.SdcCode.Code == "E")
            {
                errors.Add(new FailedValidationResult
                               {
                                   ErrorMessage = string
                                       .Format(BusinessObjectStringResources.AgentInventoryDeclarationConsignmentSdcCodeIsX, "E"),
                                   ErrorType = FailedValidationType.Error
                               });
            }

            if (recordToValidate.SdcCode.Code == "M")
            {
                if (recordToValidate.Status1Set.HasValue == false)
                {
                    errors.Add(new FailedValidationResult
                                   {
                                       ErrorMessage = BusinessObjectStringResources.AgentInventoryDeclarationConsignmentSdcCodeMStatus1NotSet,
                                       ErrorType = FailedValidationType.Error
                                   });
                }
            }
        }

        /// <summary>
        /// Counts only children not marked IsDeleted, so a consolidation whose subordinates are all
        /// pending deletion still passes; a single live child is enough to fail.
        /// </summary>
        private static void CheckSubordinateRecords(AgentInventory recordToValidate, ICollection<IFailedValidationResult> errors)
        {
            // Ignore records marked for deletion
            var countOfSubordinateRecords = recordToValidate.AgentInventories.Where(agentInventory => agentInventory.IsDeleted == false).Count();

            if (countOfSubordinateRecords == 0)
            {
                return;
            }

            errors.Add(new FailedValidationResult
                           {
                               ErrorMessage = BusinessObjectStringResources.AgentInventoryDeclarationConsignmentHasSubordinateRecords,
                               ErrorType = FailedValidationType.Error
                           });
        }
    }
}
