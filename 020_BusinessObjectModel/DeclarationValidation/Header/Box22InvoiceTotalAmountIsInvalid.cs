using System.Linq.Expressions;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using CYRETIX.Sequoia.Common.Validation;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
    /// <summary>
    /// Defines the rule validation the Invoice Amount [22].
    /// </summary>
    public class Box22InvoiceTotalAmountIsInvalid : DeclarationValidationRuleBase<SadHeader>
    {
        #region Implementation of IDeclarationRule      

        /// <summary>
        /// The context in which this rule should be run.
        /// </summary>
        public override string[] ValidationContext
        {
            get
            {
                return new[]
                           {
                               DeclarationTypeConstants.IFD,
                               DeclarationTypeConstants.ISD,
                               DeclarationTypeConstants.ISW,
                               DeclarationTypeConstants.IFW,
                           };
            }
        }

        /// <summary>
        /// Get rule type.
        /// </summary>
        public override FailedValidationType RuleType
        {
            get
            {
                return FailedValidationType.Information;
            }
        }

        /// <summary>
        /// Get Rule Name.
        /// </summary>
        public override string RuleName
        {
            get { return "ValidInvoiceTotalAmount"; }
        }

        public override ValidationProcessType ProcessType
        {
            get { return ValidationProcessType.Post; }
        }

        /// <summary>
        /// Validate the value of Invoice Amount [22] on the supplied DeclarationHeader.
        /// <para>Ensure Invoice Amount [22] is the value of the sum of all decItem priceAmounts.</para>
        /// </summary>
        /// <param name="objectToValidate">The DeclarationHeader instance to validate.</param>
        /// <returns>True if the value passes this rule, false otherwise.</returns>
        protected override bool Execute(SadHeader objectToValidate)
        {
            InvalidMessage = "Invoice Total [22] does not match the sum of the item prices.";

            decimal priceSum;
            State.DecimalValues.TryGetValue("PseudoDeclarationItemPriceSum", out priceSum);

            if ((priceSum == 0m && !objectToValidate.InvoiceAmount.HasValue) || objectToValidate.InvoiceAmount == priceSum)
                return true;
            else
                return false;
        }
        #endregion
    }
}
