using System.Linq.Expressions;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using CYRETIX.Sequoia.Common.Validation;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
    /// <summary>
    /// Defines the rule validation the Consignor [02] name.
    /// </summary>
    public class Box02HeaderImportConsignorNameIsMandatory : DeclarationValidationRuleBase<SadHeader>
    {
        #region Implementation of IDeclarationRule      

        /// <summary>
        /// The context in which this rule should be run.
        /// </summary>
        public override string[] ValidationContext
        {
            get
            {
                return new[] { DeclarationTypeConstants.IFD, DeclarationTypeConstants.IFW, DeclarationTypeConstants.ISW, DeclarationTypeConstants.ISD, DeclarationTypeConstants.ICR, DeclarationTypeConstants.SFD };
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
            get { return "ValidHeaderConsignorName"; }
        }

        /// <summary>
        /// Validate the value of Consignor [02] name on the supplied DeclarationHeader.
        /// <para>Ensure the name is supplied.</para>
        /// </summary>
        /// <param name="objectToValidate">The DeclarationHeader instance to validate.</param>
        /// <returns>True if the value passes this rule, false otherwise.</returns>
        protected override bool Execute(SadHeader objectToValidate)
        {
            InvalidMessage = "Consignor [02] Name is required at Header level.";
            //check Traders (Consignor) Name is provided
            return objectToValidate.ConsignorParty.IsEmpty() || !string.IsNullOrEmpty(objectToValidate.ConsignorParty.Name);
        }
        #endregion
    }
}
