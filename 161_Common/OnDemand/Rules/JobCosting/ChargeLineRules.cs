namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.JobCosting
{
	using System.Collections.Generic;

	using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
	using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

	/// <summary>
	/// A rule which runs against the <see cref="IChargeLine"/>.
	/// It will check whether the <see cref="IChargeLine"/> has the <see cref="ChargeLineAccrual"/> information set.
	/// </summary>
	public class ChargeLineAccrualInformationRule : OnDemandValidationRuleBase<IChargeLine>
	{
		/// <summary>
		/// Gets the error message when the rule evaluates to <see langword="false" />.
		/// </summary>
		/// <value>
		/// The error message.
		/// </value>
		public override string ErrorMessage
		{
			get { return Resources.JobCostingChargeLineAccrualInformationValidationRuleErrorMessage; }
		}

		/// <summary>
		/// Gets the validation level.
		/// </summary>
		/// <value>
		/// The validation level.
		/// </value>
		public override ValidationLevel ValidationLevel
		{
			get { return ValidationLevel.Error; }
		}

		/// <summary>
		/// Gets the validation types to which this rule applies to.
		/// </summary>
		/// <value>
		/// The validation types.
		/// </value>
		public override IEnumerable<ValidationType> ValidationTypes
		{
			get
			{
				yield return ValidationType.Edit;
				yield return ValidationType.Commit;
				yield return ValidationType.Send;
			}
		}

		/// <summary>
		/// Performs the validation on the give <see cref="IChargeLine" />.
		/// </summary>
		/// <param name="objectToValidate">The <see cref="IChargeLine" /> to validate.</param>
		/// <param name="context">The context instance doing the validation.</param>
		/// <returns>
		/// <see langword="true" /> if the validation passes; otherwise <see langword="false" />.
		/// </returns>
		public override bool DoValidation(IChargeLine objectToValidate, IValidationContext context)
		{
			if (objectToValidate.Accrual == null)
				return true;

			return objectToValidate.Accrual.VatCode != null
				   && objectToValidate.Accrual.Currency != null
				   && objectToValidate.Accrual.Supplier != null
				   && objectToValidate.Accrual.Amount.HasValue
				   && objectToValidate.Accrual.ExchangeRate.HasValue
				   && objectToValidate.Accrual.AccrualInGbp.HasValue;
		}
	}

	/// <summary>
	/// A rule which runs against the <see cref="IChargeLine"/>.
	/// It will check whether the Charge Code is entered when there is any accrual and / or sale exists.
	/// </summary>
	public class ChargeLineChargeCodeMandatoryRule : OnDemandValidationRuleBase<IChargeLine>
	{
		/// <summary>
		/// Gets the error message when the rule evaluates to <see langword="false" />.
		/// </summary>
		/// <value>
		/// The error message.
		/// </value>
		public override string ErrorMessage
		{
			get { return Resources.JobCostingChargeLineChargeCodeMandatoryValidationRuleErrorMessage; }
		}

		/// <summary>
		/// Gets the validation level.
		/// </summary>
		/// <value>
		/// The validation level.
		/// </value>
		public override ValidationLevel ValidationLevel
		{
			get { return ValidationLevel.Error; }
		}

		/// <summary>
		/// Gets the validation types to which this rule applies to.
		/// </summary>
		/// <value>
		/// The validation types.
		/// </value>
		public override IEnumerable<ValidationType> ValidationTypes
		{
			get
			{
				yield return ValidationType.Edit;
				yield return ValidationType.Commit;
				yield return ValidationType.Send;
			}
		}

		/// <summary>
		/// Performs the validation on the give <see cref="IChargeLine" />.
		/// </summary>
		/// <param name="objectToValidate">The <see cref="IChargeLine" /> to validate.</param>
		/// <param name="context">The context instance doing the validation.</param>
		/// <returns>
		/// <see langword="true" /> if the validation passes; otherwise <see langword="false" />.
		/// </returns>
		public override bool DoValidation(IChargeLine objectToValidate, IValidationContext context)
		{
			return objectToValidate.Accrual == null && objectToValidate.Sale == null || objectToValidate.ChargeCode != null;
		}
	}

	/// <summary>
	/// A rule which runs against the <see cref="IChargeLine"/>.
	/// It will check whether the <see cref="IChargeLine"/> has the <see cref="ChargeLineSale"/> information set.
	/// </summary>
	public class ChargeLineSaleInformationRule : OnDemandValidationRuleBase<IChargeLine>
	{
		/// <summary>
		/// Gets the error message when the rule evaluates to <see langword="false" />.
		/// </summary>
		/// <value>
		/// The error message.
		/// </value>
		public override string ErrorMessage
		{
			get { return Resources.JobCostingChargeLineSalesInformationValidationRuleErrorMessage; }
		}

		/// <summary>
		/// Gets the validation level.
		/// </summary>
		/// <value>
		/// The validation level.
		/// </value>
		public override ValidationLevel ValidationLevel
		{
			get { return ValidationLevel.Error; }
		}

		/// <summary>
		/// Gets the validation types to which this rule applies to.
		/// </summary>
		/// <value>
		/// The validation types.
		/// </value>
		public override IEnumerable<ValidationType> ValidationTypes
		{
			get
			{
				yield return ValidationType.Edit;
				yield return ValidationType.Commit;
				yield return ValidationType.Send;
			}
		}

		/// <summary>
		/// Performs the validation on the give <see cref="IChargeLine" />.
		/// </summary>
		/// <param name="objectToValidate">The <see cref="IChargeLine" /> to validate.</param>
		/// <param name="context">The context instance doing the validation.</param>
		/// <returns>
		/// <see langword="true" /> if the validation passes; otherwise <see langword="false" />.
		/// </returns>
		public override bool DoValidation(IChargeLine objectToValidate, IValidationContext context)
		{
			if (objectToValidate.Sale == null)
				return true;

			return objectToValidate.Sale.VatCode != null
				   && objectToValidate.Sale.Currency != null
				   && objectToValidate.Sale.Amount.HasValue
				   && objectToValidate.Sale.ExchangeRate.HasValue
				   && objectToValidate.Sale.SaleInGbp.HasValue;
		}
	}
}
