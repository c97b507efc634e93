using System.Linq.Expressions;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using CYRETIX.Sequoia.Common.Validation;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
    /// <summary>
    /// Defines the rule validation the Consignor [02] street.
    /// </summary>
    public class Box02HeaderImportConsignorStreetIsMandatory : DeclarationValidationRuleBase<SadHeader>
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
            get { return "ValidHeaderConsignorStreet"; }
        }

        /// <summary>
        /// Validate the value of Consignor [02] street on the supplied DeclarationHeader.
        /// <para>Ensure the street is supplied.</para>
        /// </summary>
        /// <param name="objectToValidate">The DeclarationHeader instance to validate.</param>
        /// <returns>True if the value passes this rule, false otherwise.</returns>
        protected override bool Execute(SadHeader objectToValidate)
        {
            InvalidMessage = "Consignor [02] Street is required at Header level.";
            //check Traders (Consignor) Street is provided
            return objectToValidate.ConsignorParty.IsEmpty() || !string.IsNullOrEmpty(objectToValidate.ConsignorParty.Street);
        }
        #endregion
    }
}
