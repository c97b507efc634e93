using System.Linq.Expressions;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using CYRETIX.Sequoia.Common.Validation;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
    /// <summary>
    /// Defines the rule validation the Consignee [08] post code.
    /// </summary>
    public class Box08HeaderConsigneePostCodeIsMandatory : DeclarationValidationRuleBase<SadHeader>
    {
        #region Implementation of IDeclarationRule      

        /// <summary>
        /// The context in which this rule should be run.
        /// </summary>
        public override string[] ValidationContext
        {
            get
            {
                return new[]{
                    DeclarationTypeConstants.IFD,
                    DeclarationTypeConstants.ISD, 
                    DeclarationTypeConstants.ISW, 
                    DeclarationTypeConstants.IFW, 
                    DeclarationTypeConstants.ICR, 
                    DeclarationTypeConstants.SFD, 
                    DeclarationTypeConstants.ELP,
                    DeclarationTypeConstants.ESD, 
                    DeclarationTypeConstants.ECR, 
                    DeclarationTypeConstants.EFD,
                    DeclarationTypeConstants.ESP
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
            get { return "ValidHeaderConsigneePostcode"; }
        }

        /// <summary>
        /// Validate the value of Consignee [08] post code on the supplied DeclarationHeader.
        /// <para>Ensure the post code is supplied.</para>
        /// </summary>
        /// <param name="objectToValidate">The DeclarationHeader instance to validate.</param>
        /// <returns>True if the value passes this rule, false otherwise.</returns>
        protected override bool Execute(SadHeader objectToValidate)
        {
            InvalidMessage = "Consignee [08] Post Code is required at Header level.";
            //check Consignee PostCode is provided
            return objectToValidate.ConsigneeParty.IsEmpty() || !string.IsNullOrEmpty(objectToValidate.ConsigneeParty.PostCode);
        }
        #endregion
    }
}
