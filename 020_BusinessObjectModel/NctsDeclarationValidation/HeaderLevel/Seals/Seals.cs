using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using CYRETIX.Sequoia.Common.Validation;
using FensaFen.Persistence.Rdb;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.HeaderLevel.Seals
{
	public class SealInvalidCharactersRule : NctsDeclarationHeaderChildValidationRuleBase<NctsDeclarationSeal>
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
			get { return "SealInvalidCharactersRule"; }
		}

		#endregion

		public SealInvalidCharactersRule(NctsDeclarationSeal recordToValidate, NctsValidationHelper nctsValidationHelper)
			: base(recordToValidate, nctsValidationHelper)
		{
		}

		public override bool DoValidation(NctsDeclarationSeal recordToValidate, NctsDeclarationHeader parentItem, NctsValidationHelper nctsValidationHelper)
		{
			if (string.IsNullOrEmpty(recordToValidate.SealNumber))
			{
				return true;
			}

			if (!RegexLibrary.TestValid(@"[£]|[$]|[\^]|[_]|[}]|[{]|[@]|[~]", recordToValidate.SealNumber))
			{
				return true;
			}

			InvalidMessage = string.Format(Resources.SealInvalidCharactersRuleMessageFormat, recordToValidate.SealNumber);

			return false;
		}
	}

	public class SealNumberRequiredRule : NctsDeclarationHeaderChildValidationRuleBase<NctsDeclarationSeal>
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
			get { return "SealNumberRequiredRule"; }
		}

		#endregion

		public SealNumberRequiredRule(NctsDeclarationSeal recordToValidate, NctsValidationHelper nctsValidationHelper)
			: base(recordToValidate, nctsValidationHelper)
		{
		}

		public override bool DoValidation(NctsDeclarationSeal recordToValidate, NctsDeclarationHeader parentHeader, NctsValidationHelper helper)
		{
			if (!string.IsNullOrEmpty(recordToValidate.SealNumber))
			{
				return true;
			}

			InvalidMessage = Resources.SealNumberRequiredRuleMessage;

			return false;
		}
	}
}
