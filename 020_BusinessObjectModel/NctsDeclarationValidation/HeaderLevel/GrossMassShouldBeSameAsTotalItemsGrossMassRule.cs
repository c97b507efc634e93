/*
 * Raises an Alert unless the header's total gross mass matches the sum of its items' gross masses
 * to within 0.001.
 */
using System;
using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.HeaderLevel
{
    public class GrossMassShouldBeSameAsTotalItemsGrossMassRule : NctsDeclarationHeaderValidationRuleBase
    {
        public override FailedValidationType FailedValidationType
        {
            get { return FailedValidationType.Alert; }
        }

        public override string InvalidMessage
        {
            get;
            set;
        }

        public override string RuleName
        {
            get
            {
                return "GrossMassShouldBeSameAsTotalItemsGrossMassRule";
            }
        }

        public GrossMassShouldBeSameAsTotalItemsGrossMassRule(NctsValidationHelper nctsValidationHelper) : base(nctsValidationHelper) { }

        public override bool DoValidation(NctsDeclarationHeader recordToValidate)
        {
            // Items without a gross mass are skipped; for example, items of 10.5, 4.5 and none sum
            // to 15.0.
            Double itemGrossMassSumation = recordToValidate.NctsDeclarationItems.Where(item => item.GrossMass.HasValue).Sum(item => item.GrossMass.Value);
            // Both conditions must hold for a pass. With no total, or with a sum of 0 (no items,
            // or none with a mass), the rule fails whatever the total says.
            if (recordToValidate.TotalGrossMass.HasValue && itemGrossMassSumation > 0)
            {
                // The tolerance applies to the absolute difference: a total of 15.0005 passes
                // against a sum of 15.0, while 15.01 fails.
                if (Math.Abs(recordToValidate.TotalGrossMass.Value - itemGrossMassSumation) <=
                    0.001)
                {
                    return true;
                }
            }

            InvalidMessage = Properties.Resources.GrossMassShouldBeSameAsTotalItemsGrossMassRuleMessage;
            return false;
        }
    }
}
