using System;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Common.Validation;

namespace CYRETIX.Sequoia.BusinessObjectModel.DeclarationValidation.Header
{
	/// <summary>
	/// Requirement008: Premises ID
	/// </summary>
    [Serializable]
    public class Box49ImportPremisesPartyIsInvalid : DeclarationValidationRuleBase<SadHeader>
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
				return "ValidPremisesTradersIdentity";
			}
		}

		/// <summary>
		/// Checks the trader details.
		/// </summary>
		/// <param name="objectToValidate">The (E)SAD header.</param>
		/// <returns></returns>
		protected override bool Execute(SadHeader objectToValidate)
		{
			InvalidMessage = "Premises ID [49] is required when the premises address is completed.";
            return BusinessObjectFunctions.IsBusinessObjectNull(objectToValidate.PremisesParty) || ! string.IsNullOrEmpty(objectToValidate.PremisesParty.TradersIdentityNumber);
		}
    }
}
