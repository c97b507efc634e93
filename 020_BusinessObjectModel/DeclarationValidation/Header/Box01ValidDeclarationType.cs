using System.Linq.Expressions;
using CYRETIX.Sequoia.Common.Validation;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
    /// <summary>
    /// Defines the rule validation the Declaration Type [01].
    /// </summary>
    public class Box01ValidDeclarationType : DeclarationValidationRuleBase<SadHeader>
    {
        #region Implementation of IDeclarationRule

        /// <summary>
        /// The context in which this rule should be run.
        /// </summary>
        public override string[] ValidationContext
        {
            get
            {
                return new[] { DeclarationTypeConstants.IFD, DeclarationTypeConstants.ISW, DeclarationTypeConstants.ISD,
                    DeclarationTypeConstants.IFW,  DeclarationTypeConstants.SFD,  DeclarationTypeConstants.ICR, DeclarationTypeConstants.FSD,
                    DeclarationTypeConstants.ELP, DeclarationTypeConstants.ESD, DeclarationTypeConstants.ECR, DeclarationTypeConstants.EFD, DeclarationTypeConstants.ESP };
            }
        }

        /// <summary>
        /// Get rule type.
        /// </summary>
        public override FailedValidationType RuleType
        {
            get { return FailedValidationType.Information; }
        }

        /// <summary>
        /// Get Rule Name.
        /// </summary>
        public override string RuleName
        {
            get { return "ValidDeclarationType"; }
        }

        /// <summary>
        /// Validate the value of DeclarationType [01] on the supplied DeclarationHeader.
        /// <para>Ensure the DeclarationType is supported by the SubDivision.</para>
        /// </summary>
        /// <param name="objectToValidate">The DeclarationHeader instance to validate.</param>
        /// <returns>True if the value passes this rule, false otherwise.</returns>
        protected override bool Execute(SadHeader objectToValidate)
        {
            InvalidMessage = "Declaration Type [01] is not valid for this declaration.";

            return (objectToValidate.Declaration.DeclarationType.AllowsSubDivision(objectToValidate.SubDivision));
        }
        #endregion
    }
}
