/*
 * Enforces an all-or-nothing consignor address on a declaration header. Name, street, city, post
 * code and country must be either all present or all absent. Otherwise DoValidation stores the
 * consignor resource message in InvalidMessage and returns false as an error.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Validation;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.HeaderLevel.Consignor
{
	public class ConsignorAddressShouldBeFullyCompletedRule : NctsDeclarationHeaderValidationRuleBase
	{
		#region Implementation of IValidationRule

		/// <summary>
		/// Gets the type of <see cref="FailedValidationType"/> this validation rule represents.
		/// </summary>
		/// <value></value>
		/// <returns>A valid <see cref="FailedValidationType"/> value.</returns>
		public override FailedValidationType FailedValidationType
		{
			get { return FailedValidationType.Error; }
		}

		public override string InvalidMessage { get; set; }

		/// <summary>
		/// Gets the name of the rule.
		/// </summary>
		/// <value></value>
		/// <returns><see cref="string"/>.</returns>
		public override string RuleName
		{
			get { return "ConsignorAddressShouldBeFullyCompletedRule"; }
		}

		#endregion

		public ConsignorAddressShouldBeFullyCompletedRule(NctsValidationHelper nctsValidationHelper)
			: base(nctsValidationHelper)
		{
		}

		public override bool DoValidation(NctsDeclarationHeader recordToValidate)
		{
			bool nameIsEmpty = string.IsNullOrEmpty(recordToValidate.ConsignorParty.Name);
			// Each field's emptiness is compared with the name's. A consignor with only a city
			// filled in fails, as does one with everything but a country. A completely blank
			// consignor passes, because this rule does not demand consignor data.
			if (nameIsEmpty == string.IsNullOrEmpty(recordToValidate.ConsignorParty.Street) &&
				nameIsEmpty == string.IsNullOrEmpty(recordToValidate.ConsignorParty.City) &&
				nameIsEmpty == string.IsNullOrEmpty(recordToValidate.ConsignorParty.PostCode) &&
				nameIsEmpty == recordToValidate.ConsignorParty.Country.IsBusinessObjectNull())
			{
				return true;
			}

			InvalidMessage = Resources.ConsignorAddressShouldBeFullyCompletedRuleMessage;

			return false;
		}
	}
}
