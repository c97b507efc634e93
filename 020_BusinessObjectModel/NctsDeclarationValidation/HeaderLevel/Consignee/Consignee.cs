/*
 * Checks the consignee party of a declaration header with two error-level rules. One accepts the
 * consignee only when name, street, city, post code and country are all filled in or all left
 * blank. The other demands a non-empty consignee only when the destination country is AD, SM or a
 * member of the EU or EFTA country groups. Each rule fails by storing a resource message in
 * InvalidMessage and returning false from DoValidation. On success it returns true and leaves
 * InvalidMessage as it was.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Validation;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.HeaderLevel.Consignee
{
	public class ConsigneeAddressShouldBeFullyCompletedRule : NctsDeclarationHeaderValidationRuleBase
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
			get { return "ConsigneeAddressShouldBeFullyCompletedRule"; }
		}

		#endregion

		public ConsigneeAddressShouldBeFullyCompletedRule(NctsValidationHelper nctsValidationHelper)
			: base(nctsValidationHelper)
		{
		}

		public override bool DoValidation(NctsDeclarationHeader recordToValidate)
		{
			bool nameIsEmpty = string.IsNullOrEmpty(recordToValidate.ConsigneeParty.Name);
			// Whether the name is empty is the reference, and every other field must match it, so
			// the party is either wholly blank or wholly filled. For example, a name, street and
			// city with an empty post code gives false for the name against true for the post
			// code, so the rule fails. A party with every field empty and no country passes. The
			// country counts as empty when IsBusinessObjectNull reports it unset.
			if (nameIsEmpty == string.IsNullOrEmpty(recordToValidate.ConsigneeParty.Street) &&
				nameIsEmpty == string.IsNullOrEmpty(recordToValidate.ConsigneeParty.City) &&
				nameIsEmpty == string.IsNullOrEmpty(recordToValidate.ConsigneeParty.PostCode) &&
				nameIsEmpty == recordToValidate.ConsigneeParty.Country.IsBusinessObjectNull())
			{
				return true;
			}

			InvalidMessage = Resources.ConsigneeAddressShouldBeFullyCompletedRuleMessage;

			return false;
		}
	}

	public class ConsigneeAddressRequiredRule : NctsDeclarationHeaderValidationRuleBase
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
			get { return "ConsigneeAddressRequiredRule"; }
		}

		#endregion

		public ConsigneeAddressRequiredRule(NctsValidationHelper nctsValidationHelper)
			: base(nctsValidationHelper)
		{
		}

		public override bool DoValidation(NctsDeclarationHeader recordToValidate)
		{
			// The destination test runs first. A header with no destination country, or one
			// outside the listed codes and groups, therefore passes even when the consignee is
			// entirely blank.
			if (CountryOfDestinationRequiredConsigneeToBeDeclared(recordToValidate) == false)
			{
				return true;
			}
			if (recordToValidate.ConsigneeParty.IsEmpty == false)
			{
				return true;
			}

			InvalidMessage = Resources.ConsigneeAddressRequiredRuleMessage;

			return false;
		}

		/// <summary>
		/// Returns true for ISO code "AD" or "SM", or for membership of the "EU" or "EFTA" group,
		/// tested in that order. An unset destination country yields false, which DoValidation
		/// treats as no consignee being needed.
		/// </summary>
		private bool CountryOfDestinationRequiredConsigneeToBeDeclared(NctsDeclarationHeader recordToValidate)
		{
			if (recordToValidate.DestinationCountry.IsBusinessObjectNull())
			{
				return false;
			}
			if (recordToValidate.DestinationCountry.IsoCode == "AD")
			{
				return true;
			}
			if (recordToValidate.DestinationCountry.IsoCode == "SM")
			{
				return true;
			}
			if (recordToValidate.DestinationCountry.IsMemberOfCountryGroup("EU"))
			{
				return true;
			}
			if (recordToValidate.DestinationCountry.IsMemberOfCountryGroup("EFTA"))
			{
				return true;
			}
			return false;
		}
	}
}
