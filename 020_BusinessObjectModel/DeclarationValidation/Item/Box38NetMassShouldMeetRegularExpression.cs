/*
 * Checks an optional net mass. A missing value passes. A present value must be zero or more and,
 * once turned into text, must have at most three decimal places.
 */
using System;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    public class Box38NetMassShouldMeetRegularExpression : DeclarationValidationRuleBase<DeclarationItem>
    {
        public override string[] ValidationContext
        {
            get
            {
                return new[]
                           {
                               DeclarationTypeConstants.IFD,DeclarationTypeConstants.IFW, //Import
							   DeclarationTypeConstants.ISD,DeclarationTypeConstants.ISW,//Import Into Store
							   DeclarationTypeConstants.SFD, //Simplified Frontier Declaration
							   DeclarationTypeConstants.EFD, //Export
							   DeclarationTypeConstants.ESP, //Export Simplified Procedure
							   DeclarationTypeConstants.ELP, //Export Local Port or Frontier Simplified Procedure
							   DeclarationTypeConstants.ESD  //Export Into Store
                           };
            }
        }

        public override FailedValidationType RuleType
        {
            get { return FailedValidationType.Error; }
        }

        public override string RuleName
        {
            get { return "ValidNetMass"; }
        }

        protected override bool Execute(DeclarationItem objectToValidate)
        {
            // No value means there is nothing to check, so this rule does not enforce that a net
            // mass is present.
            if (!objectToValidate.NetMass.HasValue)
            {
                return true;
            }

            // Both conditions must hold. 12.5 and 12.345 pass, 12.3456 fails on its decimal part,
            // and -1 fails the sign test before the regex runs. Convert.ToString formats with the
            // current culture, so the pattern sees that culture's decimal separator.
            if (objectToValidate.NetMass.Value >= 0 && RegexLibrary.TestValid("^[0-9]*(\\.[0-9]{1,3})?$", Convert.ToString(objectToValidate.NetMass)))
            {
                return true;
            }

             // Reached for negative values and for values with more than three decimal places.
             InvalidMessage = string.Format("Item {0}: Net Mass [38] must be greater than or equal to zero and may contain up to 3 decimal places.", objectToValidate.ItemNumber);
            return false;
        }
    }
}
