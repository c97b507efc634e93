using System.Linq.Expressions;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Validation;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
    /// <summary>
    /// Defines the rule validation the Consignee [08] TIN.
    /// </summary>
    public class Box08HeaderConsigneeTINShouldMeetRegularExpression : DeclarationValidationRuleBase<SadHeader>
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
                    DeclarationTypeConstants.ISW, 
                    DeclarationTypeConstants.ISD, 
                    DeclarationTypeConstants.IFW, 
                    DeclarationTypeConstants.SFD,
                    DeclarationTypeConstants.ICR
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
            get { return "ValidHeaderConsigneeTIN"; }
        }

        /// <summary>
        /// Validate the value of Consignee [08] TIN on the supplied DeclarationHeader.
        /// <para>Ensure the TIN is as expected.</para>
        /// </summary>
        /// <param name="objectToValidate">The DeclarationHeader instance to validate.</param>
        /// <returns>True if the value passes this rule, false otherwise.</returns>
        protected override bool Execute(SadHeader objectToValidate)
        {
            InvalidMessage = "Consignee [08] TIN is not recognised at Header level.";
            //consignee doesn't have validation on address. 

            if (objectToValidate.ConsigneeParty.IsEmpty() || string.IsNullOrEmpty(objectToValidate.ConsigneeParty.TradersIdentityNumber))
                return true;

            return RegexLibrary.TestValid("^[A-Z][A-Z][A-Z0-9]{1,15}$", objectToValidate.ConsigneeParty.TradersIdentityNumber) &&
                   objectToValidate.ConsigneeParty.Country.IsoCode ==
                   objectToValidate.ConsigneeParty.TradersIdentityNumber.Substring(0, 2);
        }
        #endregion
    }
}
