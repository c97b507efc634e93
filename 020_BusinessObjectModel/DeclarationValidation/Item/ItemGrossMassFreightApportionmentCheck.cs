/*
 * Fails an item whose gross mass is null or zero when the header's value buildup has freight
 * apportionment code "1". Items pass when the header has no value buildup or when any other code
 * is set.
 */
using System;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    public class Box35ImportGrossMassFreightApportionmentCheck : DeclarationValidationRuleBase<DeclarationItem>
    {
        public override string[] ValidationContext { get { return new string[] { DeclarationTypeConstants.ISW, DeclarationTypeConstants.ISD, DeclarationTypeConstants.IFD, DeclarationTypeConstants.IFW }; } }
        public override FailedValidationType RuleType { get { return FailedValidationType.Exception; } }
        public override string RuleName { get { return "GrossMassFreightApportionment"; } }

        protected override bool Execute(DeclarationItem objectToValidate)
        {
            // The null check guards the property read that follows it. Example: code "1" with
            // gross mass 0 fails, code "1" with 12.5 passes, and code "2" with 0 passes.
            if (BusinessObjectFunctions.IsBusinessObjectNull(objectToValidate.SadHeader.ValueBuildup)
                || !(objectToValidate.SadHeader.ValueBuildup.FreightApportionmentCode == "1" && objectToValidate.GrossMass.IsNullOrZero())) return true;
            
            InvalidMessage = String.Format("Item {0}: Gross Mass [35] must be greater than '0' on all items when Freight Apportionment [64] is '1'.", objectToValidate.ItemNumber);
            return false;
        }
    }
}
