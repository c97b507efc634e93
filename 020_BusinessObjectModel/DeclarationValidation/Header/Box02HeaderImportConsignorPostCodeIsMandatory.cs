using System.Linq.Expressions;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using CYRETIX.Sequoia.Common.Validation;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
    /// <summary>
    /// Defines the rule validation the Consignor [02] post code.
    /// </summary>
    public class Box02HeaderImportConsignorPostCodeIsMandatory : DeclarationValidationRuleBase<SadHeader>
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
            get { return "ValidHeaderConsignorPostcode"; }
        }

        /// <summary>
        /// Validate the value of Consignor [02] post code on the supplied DeclarationHeader.
        /// <para>Ensure the post code is supplied.</para>
        /// </summary>
        /// <param name="objectToValidate">The DeclarationHeader instance to validate.</param>
        /// <returns>True if the value passes this rule, false otherwise.</returns>
        protected override bool Execute(SadHeader objectToValidate)
        {
            InvalidMessage = "Consignor [02] Post Code is required at Header level.";
            //check Traders (Consignor) Post Code is provided
            return objectToValidate.ConsignorParty.IsEmpty() || !string.IsNullOrEmpty(objectToValidate.ConsignorParty.PostCode);
        }
        #endregion
    }
}
