using System;
using System.Linq.Expressions;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using CYRETIX.Sequoia.Common.Validation;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Item
{
    /// <summary>
    /// Defines the rule validation the Goods Description [31].
    /// </summary>
    public class Box31GoodsDescriptionIsMandatory : DeclarationValidationRuleBase<DeclarationItem>
    {
        #region Implementation of IDeclarationRule      

        /// <summary>
        /// The context in which this rule should be run.
        /// </summary>
        public override string[] ValidationContext
        {
            get
            {
                return new[] { DeclarationTypeConstants.IFD, DeclarationTypeConstants.ISD, DeclarationTypeConstants.IFW, DeclarationTypeConstants.ISW,DeclarationTypeConstants.ICR, DeclarationTypeConstants.SFD, DeclarationTypeConstants.ECR, DeclarationTypeConstants.ELP, DeclarationTypeConstants.ESP, DeclarationTypeConstants.EFD };
            }
        }

        /// <summary>
        /// Get rule type.
        /// </summary>
        public override FailedValidationType RuleType
        {
            get
            {
                return FailedValidationType.Error;
            }
        }

        /// <summary>
        /// Get Rule Name.
        /// </summary>
        public override string RuleName
        {
            get { return "GoodsDescriptionMandatory"; }
        }

        /// <summary>
        /// Validate the value of Goods Description [31] on the supplied DeclarationItem.
        /// <para>Ensure the GoodsDescription is supplied.</para>
        /// </summary>
        /// <param name="objectToValidate">The DeclarationItem instance to validate.</param>
        /// <returns>True if the value passes this rule, false otherwise.</returns>
        protected override bool Execute(DeclarationItem objectToValidate)
        {

            //check GoodsDescription is provided
            InvalidMessage = string.Format(Resources.MissingGoodsDescriptionMessage, objectToValidate.ItemNumber);
            return objectToValidate.GoodsDescription != null && objectToValidate.GoodsDescription.Trim() != string.Empty;
        }
        #endregion
    }
}
