/*
 * Requires an access code on a guarantee reference when its parent guarantee carries one of a
 * fixed set of guarantee type codes. A missing guarantee type or an access code already present
 * ends the check with success. A failure message is formatted with the trimmed type code.
 */
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using CYRETIX.Sequoia.Common.Validation;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.HeaderLevel.Guarantees.Reference
{
	public class GuaranteeReferenceAccessCodeRequiredRule : NctsGuaranteeReferenceRuleBase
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
			get { return "GuaranteeReferenceAccessCodeRequiredRule"; }
		}

		#endregion

		public GuaranteeReferenceAccessCodeRequiredRule(GuaranteeReference recordToValidate, NctsValidationHelper nctsValidationHelper)
			: base(recordToValidate, nctsValidationHelper)
		{
		}

		public override bool DoValidation(GuaranteeReference recordToValidate, Guarantee parentGuarantee, NctsDeclarationHeader parentHeader, NctsValidationHelper nctsValidationHelper)
		{
			if (parentGuarantee.NctsGuaranteeType.IsBusinessObjectNull())
			{
				return true;
			}

			if (!string.IsNullOrEmpty(recordToValidate.AccessCode))
			{
				return true;
			}

			// The type code is trimmed before matching, so a stored " 1" or "1 " counts as "1".
			// Only the exact codes "0", "1", "2", "4" and "9" require the access code. Any other
			// code, including one that is empty after trimming, passes.
			var gt = parentGuarantee.NctsGuaranteeType.NctsGuaranteeTypeCode.Trim();
			if (!new [] {"0", "1", "2", "4", "9"}.Contains(gt))
			{
				return true;
			}

			InvalidMessage = string.Format(Resources.GuaranteeReferenceAccessCodeRequiredRuleMessageFormat, gt);
			return false;
		}
	}
}
