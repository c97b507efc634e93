using System;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
	/// <summary>
	/// Requirement008: Premises ID
	/// </summary>
    [Serializable]
    public class Box49ImportPremisesStreetIsMandatoryForNonUK : DeclarationValidationRuleBase<SadHeader>
    {
		/// <summary>
		/// Gets the validation context. This represents the declaration types for which
		/// this rule should be applied to.
		/// </summary>
		/// <returns></returns>
		public override string[] ValidationContext
		{
			get
			{
				return new[] { DeclarationTypeConstants.ISD, DeclarationTypeConstants.IFD, DeclarationTypeConstants.IFW, DeclarationTypeConstants.ISW ,DeclarationTypeConstants.SFD};
			}
		}

		/// <summary>
		/// Gets the type of the rule, which is used to determine how the failures are displayed
		/// to the customer.
		/// </summary>
		/// <value>The type of the rule.</value>
		public override FailedValidationType RuleType
		{
			get
			{
				return FailedValidationType.Error;
			}
		}

		/// <summary>
		/// Gets the name of the rule.
		/// </summary>
		/// <value>The name of the rule.</value>
		public override string RuleName
		{
			get
			{
				return "ValidPremisesStreet";
			}
		}

		/// <summary>
		/// Checks the trader details.
		/// </summary>
		/// <param name="objectToValidate">The (E)SAD header.</param>
		/// <returns></returns>
		protected override bool Execute(SadHeader objectToValidate)
		{
			InvalidMessage = "Premises [49] Street is required at Header level when the premises is not UK registered.";
            if (BusinessObjectFunctions.IsBusinessObjectNull(objectToValidate.PremisesParty))
            {
                return true;
            }
            
            if (string.IsNullOrEmpty(objectToValidate.PremisesParty.TradersIdentityNumber))
            {
                return true;
            }

			// Valid
			return objectToValidate.PremisesParty.TradersIdentityNumber.Substring(0, 2) == "GB" || !string.IsNullOrEmpty(objectToValidate.PremisesParty.Street);
		}
    }
}
