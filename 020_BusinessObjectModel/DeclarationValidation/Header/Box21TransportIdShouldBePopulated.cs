using System;
using System.Linq.Expressions;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using CYRETIX.Sequoia.Common.Validation;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
    /// <summary>
    /// Defines the rule validation the Transport Identification [21].
    /// </summary>
    public class Box21TransportIdShouldBePopulated : DeclarationValidationRuleBase<SadHeader>
    {
        #region Implementation of IDeclarationRule      

        /// <summary>
        /// The context in which this rule should be run.
        /// </summary>
        public override string[] ValidationContext
        {
            get
            {
                return new[] { DeclarationTypeConstants.IFD, DeclarationTypeConstants.SFD};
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
            get { return "TransportIDShouldBePopulated"; }
        }

        /// <summary>
        /// Validate the value of Transport Identification [21] on the supplied DeclarationHeader.
        /// <para>Ensure Transport Identification [21] is not blank.</para>
        /// </summary>
        /// <param name="objectToValidate">The DeclarationHeader instance to validate.</param>
        /// <returns>True if the value passes this rule, false otherwise.</returns>
        protected override bool Execute(SadHeader objectToValidate)
        {
            if (!String.IsNullOrEmpty(objectToValidate.TransportIdentification))
                return true;

            InvalidMessage = "Transport ID [21] may be required.";
            return false;
            
        }
        #endregion
    }
}
