using System;
using System.Linq.Expressions;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    /// <summary>
    /// Validates Valuation Adjustment [45] is not completed on a Declaration Item.
    /// </summary>
    public class Box45NoValuationAdjustment : DeclarationValidationRuleBase<DeclarationItem>
    {
        /// <summary>
        /// The context in which this rule should be run.
        /// </summary>
        public override string[] ValidationContext
        {
            get
            {
                return new[]
                     {
                             DeclarationTypeConstants.FSD,
                        DeclarationTypeConstants.ICR,
                        DeclarationTypeConstants.SFD
                     };
            }
        }

        /// <summary>
        /// Get Rule Type
        /// </summary>
        public override FailedValidationType RuleType
        {
            get { return FailedValidationType.Error; }
        }

        /// <summary>
        /// Get Rule Name.
        /// </summary>
        public override string RuleName
        {
            get { return "NoValuationAdjustment"; }
        }

        /// <summary>
        /// Validate the value of Valuation Adjustment [45] on the supplied Declaration Item.
        /// <para>Valuation Adjustment [45] must not be entered.</para>
        /// </summary>
        /// <param name="objectToValidate">The DeclarationItem instance to validate.</param>
        /// <returns>True if the value passes this rule, false otherwise.</returns>
        protected override bool Execute(DeclarationItem objectToValidate)
        {
            InvalidMessage = string.Format("Item {0}: {1} [{2}] must not be completed.", objectToValidate.ItemNumber, Properties.Resources.SADBox45Label, Properties.Resources.SADBox45Number);
            return objectToValidate.ValuationAdjustment.IsBusinessObjectNull();
        }
    }
}
