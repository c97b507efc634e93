using System.Linq.Expressions;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using CYRETIX.Sequoia.Common.Validation;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
    /// <summary>
    /// Defines the rule validation the Invoice Currency [22].
    /// </summary>
    public class Box22InvoiceCurrencyAndAmountIsInvalid : DeclarationValidationRuleBase<SadHeader>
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
            get { return "ValidInvoiceTotal"; }
        }

        /// <summary>
        /// Validate the value of Invoice Currency [22] on the supplied DeclarationHeader.
        /// <para>Ensure Invoice Currency [22] is supplied if Invoice Amount [22] is supplied.</para>
        /// </summary>
        /// <param name="objectToValidate">The DeclarationHeader instance to validate.</param>
        /// <returns>True if the value passes this rule, false otherwise.</returns>
        protected override bool Execute(SadHeader objectToValidate)
        {
            InvalidMessage = "Invoice Currency and Amount [22] must both be completed.";

            return (objectToValidate.InvoiceAmount.IsNullOrZero() ==
                      objectToValidate.InvoiceAmountCurrency.IsBusinessObjectNull());
            
        }
        #endregion
    }
}
