namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.JobCosting
{
	using System.Collections.Generic;

	using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
	using CYRETIX.Sequoia.Common.Domain.Validation.Properties;

	/// <summary>
	/// Checks whether the <see cref="IPurchaseInvoiceAccrual.ActualAmount"/> falls within the specified range.
	/// </summary>
	public class PurchaseInvoiceActualAmountShouldFallWithinASpecificBoundaryRule
		: OnDemandValidationRuleBase<IPurchaseInvoiceAccrual>
	{
		#region Properties

		/// <summary>
		/// Gets the validation types.
		/// </summary>
		/// <value>The validation types.</value>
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
		/// Gets the validation level.
		/// </summary>
		/// <value>The validation level.</value>
		public override ValidationLevel ValidationLevel
		{
			get { return ValidationLevel.Error; }
		}

		/// <summary>
		/// Gets the error message when the rule evaluates to <see langword="false" />.
		/// </summary>
		/// <value>The error message.</value>
		public override string ErrorMessage
		{
			get { return Resources.PurchaseInvoiceActualAmountMustFallWithinSpecifiedRangeRuleErrorMessage; }
		}

		#endregion

		#region Instance Methods

		/// <summary>
		/// Performs the validation on the given <see cref="IPurchaseInvoiceAccrual" />.
		/// </summary>
		/// <param name="objectToValidate">The <see cref="IPurchaseInvoiceAccrual" /> to validate.</param>
		/// <param name="context">The context instance doing the validation.</param>
		/// <returns><see langword="true" /> if the validation passes; otherwise <see langword="false" />.</returns>
		public override bool DoValidation(IPurchaseInvoiceAccrual objectToValidate, IValidationContext context)
		{
			return objectToValidate.ActualAmount >= -99999999.99m && objectToValidate.ActualAmount <= 99999999.99m;
		}

		#endregion
	}

	/// <summary>
	/// Checks whether the <see cref="IPurchaseInvoiceAccrual.ActualGbpAmount"/> falls within the specified range.
	/// </summary>
	public class PurchaseInvoiceActualInGbpShouldFallWithinASpecificBoundaryRule
		: OnDemandValidationRuleBase<IPurchaseInvoiceAccrual>
	{
		#region Properties

		/// <summary>
		/// Gets the validation types.
		/// </summary>
		/// <value>The validation types.</value>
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
		/// Gets the validation level.
		/// </summary>
		/// <value>The validation level.</value>
		public override ValidationLevel ValidationLevel
		{
			get { return ValidationLevel.Error; }
		}

		/// <summary>
		/// Gets the error message when the rule evaluates to <see langword="false" />.
		/// </summary>
		/// <value>The error message.</value>
		public override string ErrorMessage
		{
			get { return Resources.PurchaseInvoiceActualInGbpShouldFallWithinASpecificBoundaryRuleErrorMessage; }
		}

		#endregion

		#region Instance Methods

		/// <summary>
		/// Performs the validation on the given <see cref="IPurchaseInvoiceAccrual" />.
		/// </summary>
		/// <param name="objectToValidate">The <see cref="IPurchaseInvoiceAccrual" /> to validate.</param>
		/// <param name="context">The context instance doing the validation.</param>
		/// <returns><see langword="true" /> if the validation passes; otherwise <see langword="false" />.</returns>
		public override bool DoValidation(IPurchaseInvoiceAccrual objectToValidate, IValidationContext context)
		{
		   return objectToValidate.ActualGbpAmount >= -99999999.99m && objectToValidate.ActualGbpAmount <= 99999999.99m;
		}

		#endregion
	}

	/// <summary>
	/// Checks whether the <see cref="IPurchaseInvoiceAccrual.ActualVatAmount"/> falls within the specified range.
	/// </summary>
	public class PurchaseInvoiceActualVatAmountShouldFallWithinASpecificBoundaryRule
		: OnDemandValidationRuleBase<IPurchaseInvoiceAccrual>
	{
		#region Properties

		/// <summary>
		/// Gets the validation types.
		/// </summary>
		/// <value>The validation types.</value>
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
		/// Gets the validation level.
		/// </summary>
		/// <value>The validation level.</value>
		public override ValidationLevel ValidationLevel
		{
			get { return ValidationLevel.Error; }
		}

		/// <summary>
		/// Gets the error message when the rule evaluates to <see langword="false" />.
		/// </summary>
		/// <value>The error message.</value>
		public override string ErrorMessage
		{
			get { return Resources.PurchaseInvoiceActualVatAmountShouldFallWithinASpecificBoundaryRuleErrorMessage; }
		}

		#endregion

		#region Instance Methods

		/// <summary>
		/// Performs the validation on the given <see cref="IPurchaseInvoiceAccrual" />.
		/// </summary>
		/// <param name="objectToValidate">The <see cref="IPurchaseInvoiceAccrual" /> to validate.</param>
		/// <param name="context">The context instance doing the validation.</param>
		/// <returns><see langword="true" /> if the validation passes; otherwise <see langword="false" />.</returns>
		public override bool DoValidation(IPurchaseInvoiceAccrual objectToValidate, IValidationContext context)
		{
		   return objectToValidate.ActualVatAmount >= -99999999.99m && objectToValidate.ActualVatAmount <= 99999999.99m;
		}

		#endregion
	}


	/// <summary>
	/// Checks whether the <see cref="IPurchaseInvoice.PurchaseInvoiceAccruals"/> have all the matching actual cost properties.
	/// </summary>
	public class PurchaseInvoiceActualCostMustHaveAllPropertiesSet
		: OnDemandValidationRuleBase<IPurchaseInvoice>
	{
		/// <summary>
		/// Gets the validation types.
		/// </summary>
		/// <value>The validation types.</value>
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
		/// Gets the validation level.
		/// </summary>
		/// <value>The validation level.</value>
		public override ValidationLevel ValidationLevel
		{
			get { return ValidationLevel.Error; }
		}

		/// <summary>
		/// Gets the error message when the rule evaluates to <see langword="false" />.
		/// </summary>
		/// <value>The error message.</value>
		public override string ErrorMessage
		{
			get { return Resources.PurchaseInvoiceActualCostMustHaveAllPropertiesSetRuleErrorMessage; }
		}

		/// <summary>
		/// Performs the validation on the given <see cref="IPurchaseInvoice" />.
		/// </summary>
		/// <param name="objectToValidate">The <see cref="IPurchaseInvoice" /> to validate.</param>
		/// <param name="context">The context instance doing the validation.</param>
		/// <returns><see langword="true" /> if the validation passes; otherwise <see langword="false" />.</returns>
		public override bool DoValidation(IPurchaseInvoice objectToValidate, IValidationContext context)
		{
			if (objectToValidate.PurchaseInvoiceAccruals == null)
				return true;

			foreach (var purchaseInvoiceAccrual in objectToValidate.PurchaseInvoiceAccruals)
				if (purchaseInvoiceAccrual.ActualAmount == null
				    || purchaseInvoiceAccrual.ActualGbpAmount == null
					|| purchaseInvoiceAccrual.ActualVatAmount == null
				    || purchaseInvoiceAccrual.ActualCurrency == null
				    || purchaseInvoiceAccrual.ActualVat == null)
				    return false;

			return true;
		}


	}
}
