using System.Linq.Expressions;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using CYRETIX.Sequoia.Common.Validation;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
    /// <summary>
    /// Defines the rule validation the Transport Country [21].
    /// </summary>
    public class Box21NoTransportCountry : DeclarationValidationRuleBase<SadHeader>
    {
        #region Implementation of IDeclarationRule      

        /// <summary>
        /// The context in which this rule should be run.
        /// </summary>
        public override string[] ValidationContext
        {
            get
            {
                return new[] { DeclarationTypeConstants.ECR};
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
            get { return "TransportCountryNotRequired"; }
        }

        /// <summary>
        /// Validate the value of Transport Country [21] on the supplied DeclarationHeader.
        /// <para>Ensure Transport Country [21] is empty at header.</para>
        /// </summary>
        /// <param name="objectToValidate">The DeclarationHeader instance to validate.</param>
        /// <returns>True if the value passes this rule, false otherwise.</returns>
        protected override bool Execute(SadHeader objectToValidate)
        {
            if (objectToValidate.TransportCountry.IsBusinessObjectNull()) return true;

            InvalidMessage = "Transport Country [21] must not be completed.";
            return false;
            
        }
        #endregion
    }
}
