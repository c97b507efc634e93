using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using CYRETIX.Sequoia.Common.Validation;
using FensaFen.Persistence.Rdb;
using System.Linq;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.HeaderLevel.Guarantees
{
	public class GuaranteeTypeCannotBeBbRule : NctsDeclarationHeaderChildValidationRuleBase<Guarantee>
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
			get { return "GuaranteeTypeCannotBeBbRule"; }
		}

		#endregion

		public GuaranteeTypeCannotBeBbRule(Guarantee recordToValidate, NctsValidationHelper nctsValidationHelper)
			: base(recordToValidate, nctsValidationHelper)
		{
		}

		public override bool DoValidation(Guarantee recordToValidate, NctsDeclarationHeader parentHeader, NctsValidationHelper nctsValidationHelper)
		{
			if (parentHeader.NctsDeclaration.NctsDeclarationType.IsBusinessObjectNull())
			{
				return true;
			}

			var pm = parentHeader.PersistenceManager;
			if (parentHeader.NctsDeclaration.NctsDeclarationType == NctsDeclarationTypeDataRow.TIR(pm))
			{
				return true;
			}

			if (recordToValidate.NctsGuaranteeType.IsBusinessObjectNull())
			{
				return true;
			}

			if (recordToValidate.NctsGuaranteeType != NctsGuaranteeTypeDataRow.MovementsCarriedUnderTheTirConvention(pm))
			{
				return true;
			}

			InvalidMessage = Resources.GuaranteeTypeCannotBeBbRuleMessage;


			return false;
		}
	}

	public class GuaranteeTypeMustBeBbRule : NctsDeclarationHeaderChildValidationRuleBase<Guarantee>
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
			get { return "GuaranteeTypeMustBeBbRule"; }
		}

		#endregion

		public GuaranteeTypeMustBeBbRule(Guarantee recordToValidate, NctsValidationHelper nctsValidationHelper)
			: base(recordToValidate, nctsValidationHelper)
		{
		}

		public override bool DoValidation(Guarantee recordToValidate, NctsDeclarationHeader parentHeader, NctsValidationHelper nctsValidationHelper)
		{
			if (parentHeader.NctsDeclaration.NctsDeclarationType.IsBusinessObjectNull())
			{
				return true;
			}

			var pm = parentHeader.PersistenceManager;
			if (parentHeader.NctsDeclaration.NctsDeclarationType != NctsDeclarationTypeDataRow.TIR(pm))
			{
				return true;
			}

			if (!recordToValidate.NctsGuaranteeType.IsBusinessObjectNull() && recordToValidate.NctsGuaranteeType == NctsGuaranteeTypeDataRow.MovementsCarriedUnderTheTirConvention(pm))
			{
				return true;
			}

			InvalidMessage = Resources.GuaranteeTypeMustBeBbRuleMessage;

			return false;
		}
	}

	public class PrincipalTraderEoriRequiredPsuedoRule : NctsDeclarationHeaderChildValidationRuleBase<Guarantee>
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
			get { return "PrincipalTraderEoriRequiredPsuedoRule"; }
		}

		#endregion

		public PrincipalTraderEoriRequiredPsuedoRule(Guarantee recordToValidate, NctsValidationHelper nctsValidationHelper)
			: base(recordToValidate, nctsValidationHelper)
		{
		}

		public override bool DoValidation(Guarantee recordToValidate, NctsDeclarationHeader parentHeader, NctsValidationHelper nctsValidationHelper)
		{
			if (nctsValidationHelper.GuaranteeReferenceNumberUsed)
			{
				return true;
			}

			if (recordToValidate.GuaranteeReferences.Any(x => !string.IsNullOrEmpty(x.ReferenceNumber)))
			{
				nctsValidationHelper.GuaranteeReferenceNumberUsed = true;
			}

			return true;
		}
	}

	public class GuaranteeTypeMandatoryRule : NctsDeclarationHeaderChildValidationRuleBase<Guarantee>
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
			get { return "GuaranteeTypeMandatoryRule"; }
		}

		#endregion

		public GuaranteeTypeMandatoryRule(Guarantee recordToValidate, NctsValidationHelper nctsValidationHelper)
			: base(recordToValidate, nctsValidationHelper)
		{
		}

		public override bool DoValidation(Guarantee recordToValidate, NctsDeclarationHeader parentHeader, NctsValidationHelper nctsValidationHelper)
		{
			if (recordToValidate.NctsGuaranteeType.IsBusinessObjectNull())
			{
				InvalidMessage = Resources.GuaranteeTypeMandatoryRuleTypeMandatoryMessage;
				return false;
			}

			return true;
		}
	}
}
