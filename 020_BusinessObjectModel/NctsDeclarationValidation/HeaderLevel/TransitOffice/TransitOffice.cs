/*
 * Validates the transit customs offices of a declaration header against the countries of its
 * departure and destination offices. Most rules run once per transit office record and read the
 * departure and destination offices from the parent header. They fail when the transit office's
 * country breaks a country constraint involving AD, SM, the EU group or the EFTA group.
 * TransitOfficeRequiredRule instead runs on the header and fails when those two offices call for a
 * transit office. TransitOfficeNotRequiredRule fails any transit office on a TIR declaration. Each
 * rule reports an error by storing a resource message in InvalidMessage and returning false.
 */
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Validation;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.HeaderLevel.TransitOffice
{
	public class TransitOfficeCountryCanOnlyBeInEuRule : NctsDeclarationHeaderChildValidationRuleBase<NctsDeclarationHeaderTransitCustomsOffice>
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
			get { return "TransitOfficeCountryCanOnlyBeInEuRule"; }
		}

		#endregion

		public TransitOfficeCountryCanOnlyBeInEuRule(NctsDeclarationHeaderTransitCustomsOffice recordToValidate, NctsValidationHelper nctsValidationHelper)
			: base(recordToValidate, nctsValidationHelper)
		{
		}

		/// <summary>
		/// Passes unless the departure office is in AD or SM and this transit office lies in a
		/// country outside the "EU" group.
		/// </summary>
		public override bool DoValidation(NctsDeclarationHeaderTransitCustomsOffice recordToValidate, NctsDeclarationHeader parentItem, NctsValidationHelper nctsValidationHelper)
		{
			// Without a departure office or its country there is nothing to compare against, so
			// the rule passes and leaves the missing data to other rules.
			if (parentItem.DepartureEuCustomsOffice.IsBusinessObjectNull())
			{
				return true;
			}

			if (parentItem.DepartureEuCustomsOffice.Country.IsBusinessObjectNull())
			{
				return true;
			}

			// Check if Departure customs office is 'AD' or 'SM'
			string departureOfficeCountry = parentItem.DepartureEuCustomsOffice.Country.IsoCode;
			// Only departures from AD or SM constrain the transit office. String == compares
			// ordinally and case-sensitively, so only these exact upper-case codes match.
			if (departureOfficeCountry != "AD" && departureOfficeCountry != "SM")
			{
				return true;
			}

			// Check the Transit office is in an EU member state
			if (recordToValidate.EuCustomsOffice.IsBusinessObjectNull() || recordToValidate.EuCustomsOffice.Country.IsBusinessObjectNull())
			{
				// A transit record with no office or no country chosen is not judged here.
				// TransitOfficeReferenceMandatoryRule in this file reports a missing office.
				return true;
			}

			// Example: a departure office in SM with a transit office in a country outside the
			// "EU" group, such as an EFTA-only member, fails. A transit office in an EU member
			// passes.
			if (recordToValidate.EuCustomsOffice.Country.IsMemberOfCountryGroup("EU"))
			{
				return true;
			}

			// Formats the message with the transit office's reference, so the user can tell which
			// of several transit offices failed.
			InvalidMessage = recordToValidate.EuCustomsOffice.IsBusinessObjectNull()
 								? Resources.TransitOfficeCountryCanOnlyBeInEuRuleMessage
 								: string.Format(Resources.TransitOfficeCountryCanOnlyBeInEuRuleMessageFormat,
 								recordToValidate.EuCustomsOffice.CustomsOfficeReference);

			return false;
		}
	}

	public class DepartureCustomsOfficeInEftaTransitOfficeRule : NctsDeclarationHeaderChildValidationRuleBase<NctsDeclarationHeaderTransitCustomsOffice>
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
			get { return "DepartureCustomsOfficeInEftaTransitOfficeRule"; }
		}

		#endregion

		public DepartureCustomsOfficeInEftaTransitOfficeRule(NctsDeclarationHeaderTransitCustomsOffice recordToValidate, NctsValidationHelper nctsValidationHelper)
			: base(recordToValidate, nctsValidationHelper)
		{
		}

		/// <summary>
		/// This is the reverse of the previous rule. Here the departure office must be in the
		/// "EFTA" group, and the transit office is what may not lie in AD or SM.
		/// </summary>
		public override bool DoValidation(NctsDeclarationHeaderTransitCustomsOffice recordToValidate, NctsDeclarationHeader parentItem, NctsValidationHelper nctsValidationHelper)
		{
			if (parentItem.DepartureEuCustomsOffice.IsBusinessObjectNull())
			{
				return true;
			}

			if (parentItem.DepartureEuCustomsOffice.Country.IsBusinessObjectNull())
			{
				return true;
			}

			if (!parentItem.DepartureEuCustomsOffice.Country.IsMemberOfCountryGroup("EFTA"))
			{
				return true;
			}

			// Missing transit office data passes here, as in the rule above; only an assigned
			// country is tested.
			if (recordToValidate.EuCustomsOffice.IsBusinessObjectNull() || recordToValidate.EuCustomsOffice.Country.IsBusinessObjectNull())
			{
				return true;
			}

			string transitOfficeCountry = recordToValidate.EuCustomsOffice.Country.IsoCode;
			// Example: a departure office in an EFTA member with a transit office whose ISO code
			// is "SM" fails. A transit office in any other country passes.
			if (transitOfficeCountry != "AD" && transitOfficeCountry != "SM")
			{
				return true;
			}

			InvalidMessage = recordToValidate.EuCustomsOffice.IsBusinessObjectNull()
 								? Resources.DepartureCustomsOfficeInEftaTransitOfficeRuleMessage
 								: string.Format(Resources.DepartureCustomsOfficeInEftaTransitOfficeRuleMessageFormat,
 								recordToValidate.EuCustomsOffice.CustomsOfficeReference);

			return false;
		}
	}

	public class DestinationOfficeSanMarinoCountryCodeRule : NctsDeclarationHeaderChildValidationRuleBase<NctsDeclarationHeaderTransitCustomsOffice>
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
			get { return "DestinationOfficeSanMarinoCountryCodeRule"; }
		}

		#endregion

		public DestinationOfficeSanMarinoCountryCodeRule(NctsDeclarationHeaderTransitCustomsOffice recordToValidate, NctsValidationHelper nctsValidationHelper)
			: base(recordToValidate, nctsValidationHelper)
		{
		}

		/// <summary>
		/// Applies only when the header's destination office is in "SM". A missing destination
		/// office or country, or any other destination code, passes.
		/// </summary>
		public override bool DoValidation(NctsDeclarationHeaderTransitCustomsOffice recordToValidate, NctsDeclarationHeader parentItem, NctsValidationHelper nctsValidationHelper)
		{
			if (parentItem.DestinationEuCustomsOffice.IsBusinessObjectNull())
			{
				return true;
			}

			if (parentItem.DestinationEuCustomsOffice.Country.IsBusinessObjectNull())
			{
				return true;
			}

			if (parentItem.DestinationEuCustomsOffice.Country.IsoCode != "SM")
			{
				return true;
			}
			// Unlike the departure-based rules, a transit record with no office or no country
			// fails here. Success needs an office whose country is in the "EU" group.
			if (!recordToValidate.EuCustomsOffice.IsBusinessObjectNull() && !recordToValidate.EuCustomsOffice.Country.IsBusinessObjectNull() &&
				recordToValidate.EuCustomsOffice.Country.IsMemberOfCountryGroup("EU"))
			{
				return true;
			}

			// The plain message covers a transit record with no office selected, where there is no
			// reference to show. Otherwise the office reference is formatted in.
			InvalidMessage = recordToValidate.EuCustomsOffice.IsBusinessObjectNull()
 								? Resources.DestinationOfficeSanMarinoCountryCodeRuleMessage
 								: string.Format(Resources.DestinationOfficeSanMarinoCountryCodeRuleMessageFormat,
 								recordToValidate.EuCustomsOffice.CustomsOfficeReference);

			return false;
		}
	}

	public class DestinationOfficeAndorraCountryCodeRule : NctsDeclarationHeaderChildValidationRuleBase<NctsDeclarationHeaderTransitCustomsOffice>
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
			get { return "DestinationOfficeAndorraCountryCodeRule"; }
		}

		#endregion

		public DestinationOfficeAndorraCountryCodeRule(NctsDeclarationHeaderTransitCustomsOffice recordToValidate, NctsValidationHelper nctsValidationHelper)
			: base(recordToValidate, nctsValidationHelper)
		{
		}

		public override bool DoValidation(NctsDeclarationHeaderTransitCustomsOffice recordToValidate, NctsDeclarationHeader parentItem, NctsValidationHelper nctsValidationHelper)
		{
			if (parentItem.DestinationEuCustomsOffice.IsBusinessObjectNull())
			{
				return true;
			}

			if (parentItem.DestinationEuCustomsOffice.Country.IsBusinessObjectNull())
			{
				return true;
			}

			// Applies only when the destination office's ISO code is exactly "AD". Any other
			// destination, or an unset destination office or country, passes.
			if (parentItem.DestinationEuCustomsOffice.Country.IsoCode != "AD")
			{
				return true;
			}

			// The transit office must be in the same country as the destination office, compared
			// with == between the two country objects rather than by group membership. An unset
			// transit office or country fails.
			if (!recordToValidate.EuCustomsOffice.IsBusinessObjectNull() && !recordToValidate.EuCustomsOffice.Country.IsBusinessObjectNull() &&
				recordToValidate.EuCustomsOffice.Country == parentItem.DestinationEuCustomsOffice.Country)
				// Andorra is not in an group of countries (EU, EFTA or EEA)
			{
				return true;
			}

			// As in the San Marino rule, the unformatted message is used only when no office is
			// chosen.
			InvalidMessage = recordToValidate.EuCustomsOffice.IsBusinessObjectNull()
 								? Resources.DestinationOfficeAndorraCountryCodeRuleMessage
 								: string.Format(Resources.DestinationOfficeAndorraCountryCodeRuleMessageFormat,
 								recordToValidate.EuCustomsOffice.CustomsOfficeReference);

			return false;
		}
	}

	public class TransitOfficeRequiredRule : NctsDeclarationHeaderValidationRuleBase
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
			get { return "TransitOfficeRequiredRule"; }
		}

		#endregion

		public TransitOfficeRequiredRule(NctsValidationHelper nctsValidationHelper)
			: base(nctsValidationHelper)
		{
		}


		/// <summary>
		/// Fails whenever the header's departure and destination offices call for a transit office.
		/// That happens when either office is in AD or SM, or when the two offices sit on different
		/// sides of both the EU and EFTA groupings. The result depends only on those two offices,
		/// since the header's transit office records are not read here.
		/// </summary>
		public override bool DoValidation(NctsDeclarationHeader recordToValidate)
		{
			bool isTransitOfficeRequired = CustomsOfficesAreInSpecificCountry(recordToValidate, "AD");
			// Once an earlier check has set the flag, the short-circuiting || skips the SM check
			// and the contracting-party check.
			if (isTransitOfficeRequired || CustomsOfficesAreInSpecificCountry(recordToValidate, "SM"))
			{
				isTransitOfficeRequired = true;
			}

			if (isTransitOfficeRequired || CustomsOfficesInDifferentContractingParties(recordToValidate))
			{
				isTransitOfficeRequired = true;
			}

			if (!isTransitOfficeRequired)
			{
				return true;
			}

			InvalidMessage = Resources.TransitOfficeRequiredRuleMessage;

			return false;
		}

		/// <summary>
		/// Returns false when either office or its country is unset, so an incomplete header never
		/// triggers the requirement through this path.
		/// </summary>
		private bool CustomsOfficesInDifferentContractingParties(NctsDeclarationHeader recordToValidate)
		{
			if (recordToValidate.DepartureEuCustomsOffice.IsBusinessObjectNull() ||
				recordToValidate.DestinationEuCustomsOffice.IsBusinessObjectNull())
			{
				return false;
			}

			if (recordToValidate.DepartureEuCustomsOffice.Country.IsBusinessObjectNull() ||
				recordToValidate.DestinationEuCustomsOffice.Country.IsBusinessObjectNull())
			{
				return false;
			}

			bool isDepartureCountryInEU = recordToValidate.DepartureEuCustomsOffice.Country.IsMemberOfCountryGroup("EU");
			bool isDestinationCountryInEU = recordToValidate.DestinationEuCustomsOffice.Country.IsMemberOfCountryGroup("EU");
			bool isDepartureCountryInEfta = recordToValidate.DepartureEuCustomsOffice.Country.IsMemberOfCountryGroup("EFTA");
			bool isDestinationCountryInEfta = recordToValidate.DestinationEuCustomsOffice.Country.IsMemberOfCountryGroup("EFTA");

			// Both memberships must differ. Example: a departure in an EU member outside EFTA and
			// a destination in an EFTA member outside the EU give differing values for both
			// groups, so the result is true. A departure in the EU and a destination in neither
			// group differ only on EU, so the result is false.
			if (isDepartureCountryInEU != isDestinationCountryInEU && isDepartureCountryInEfta != isDestinationCountryInEfta)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Checks the departure office first, then the destination office. Returns true as soon as
		/// either has an assigned country whose ISO code equals countryCode; unset offices or
		/// countries count as no match.
		/// </summary>
		private bool CustomsOfficesAreInSpecificCountry(NctsDeclarationHeader recordToValidate, string countryCode)
		{
			if (recordToValidate.DepartureEuCustomsOffice.IsBusinessObjectNull() == false &&
				recordToValidate.DepartureEuCustomsOffice.Country.IsBusinessObjectNull() == false &&
				recordToValidate.DepartureEuCustomsOffice.Country.IsoCode == countryCode)
			{
				return true;
			}

			if (recordToValidate.DestinationEuCustomsOffice.IsBusinessObjectNull() == false &&
				recordToValidate.DestinationEuCustomsOffice.Country.IsBusinessObjectNull() == false &&
				recordToValidate.DestinationEuCustomsOffice.Country.IsoCode == countryCode)
			{
				return true;
			}

			return false;
		}
	}

	public class TransitOfficeNotRequiredRule : NctsDeclarationHeaderChildValidationRuleBase<NctsDeclarationHeaderTransitCustomsOffice>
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
			get { return "TransitOfficeNotRequiredRule"; }
		}

		#endregion

		public TransitOfficeNotRequiredRule(NctsDeclarationHeaderTransitCustomsOffice recordToValidate, NctsValidationHelper nctsValidationHelper)
			: base(recordToValidate, nctsValidationHelper)
		{
		}

		public override bool DoValidation(NctsDeclarationHeaderTransitCustomsOffice recordToValidate, NctsDeclarationHeader parentItem, NctsValidationHelper nctsValidationHelper)
		{
			// Any transit office record on a TIR declaration fails, whatever its content; for
			// every other declaration type the record passes. The TIR row is fetched through the
			// header's persistence manager and compared with ==.
			if (parentItem.NctsDeclaration.NctsDeclarationType != NctsDeclarationTypeDataRow.TIR(parentItem.PersistenceManager))
			{
				return true;
			}

			InvalidMessage = Resources.TransitOfficeNotRequiredRuleMessage;

			return false;
		}
	}

	public class TransitOfficeReferenceMandatoryRule : NctsDeclarationHeaderChildValidationRuleBase<NctsDeclarationHeaderTransitCustomsOffice>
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
			get { return "TransitOfficeReferenceMandatoryRule"; }
		}

		#endregion

		public TransitOfficeReferenceMandatoryRule(NctsDeclarationHeaderTransitCustomsOffice recordToValidate, NctsValidationHelper nctsValidationHelper)
			: base(recordToValidate, nctsValidationHelper)
		{
		}

		public override bool DoValidation(NctsDeclarationHeaderTransitCustomsOffice recordToValidate, NctsDeclarationHeader parentItem, NctsValidationHelper nctsValidationHelper)
		{
			// A transit row without a chosen customs office fails. The departure-based country
			// rules above pass such rows, so this is where that case is reported.
			if (recordToValidate.EuCustomsOffice.IsBusinessObjectNull())
			{
				InvalidMessage = Resources.TransitOfficeReferenceMandatoryRuleReferenceMandatoryMessage;
				return false;
			}

			return true;
		}
	}
}
