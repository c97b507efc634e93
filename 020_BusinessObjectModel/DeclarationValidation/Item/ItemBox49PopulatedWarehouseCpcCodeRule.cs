/*
 * Fails an item that is flagged as an import warehouse item when the declaration header has no
 * premises party, or has one that is empty. Every other item passes, including all items that are
 * not flagged as warehouse items.
 */
using System;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    public class Box49PopulatedWarehouseCpcCode : DeclarationValidationRuleBase<DeclarationItem>
    {
        public override string[] ValidationContext { get { return new string[] { DeclarationTypeConstants.ISD, DeclarationTypeConstants.IFD, DeclarationTypeConstants.IFW, DeclarationTypeConstants.ISW, DeclarationTypeConstants.SFD, DeclarationTypeConstants.FSD }; } }
        public override FailedValidationType RuleType { get { return FailedValidationType.Exception; } }
        public override string RuleName { get { return "PopulatedWarehouseCpcCode"; } }

        protected override bool Execute(DeclarationItem objectToValidate)
        {
            // Items that are not import warehouse items fall outside this rule, so they pass
            // before the header is read.
            if (!objectToValidate.IsImportWarehouse) return true;

            // The null test runs first so that IsEmpty is only called on a premises party object
            // that exists; a missing party and an empty party both lead to the failure below.
            if (!BusinessObjectFunctions.IsBusinessObjectNull(objectToValidate.SadHeader.PremisesParty)
                && !objectToValidate.SadHeader.PremisesParty.IsEmpty())
            {
                return true;
            }

            InvalidMessage = String.Format("Item {0}: Warehouse [49] is required for the CPC entered.", objectToValidate.ItemNumber);
            return false;
        }
    }
}
