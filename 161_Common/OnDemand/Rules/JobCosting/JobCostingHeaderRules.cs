namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.JobCosting
{
	using System.Collections.Generic;

	using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;

	/// <summary>
	/// A pseudo rule used to make sure the event publish occurs from the validation engines.
	/// </summary>
	public class JobCostingHeaderStatebagPseudoRule : OnDemandValidationRuleBase<IJobCostingHeader>
	{
		/// <summary>
		/// Gets the validation types.
		/// </summary>
		/// <value>
		/// The validation types.
		/// </value>
		public override IEnumerable<ValidationType> ValidationTypes
		{
			get
			{
				yield return ValidationType.Send;
				yield return ValidationType.Edit;
				yield return ValidationType.Commit;
			}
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
		/// Gets the error message when the rule evaluates to <see langword="false" />.
		/// </summary>
		/// <value>
		/// The error message.
		/// </value>
		public override string ErrorMessage
		{
			get { return string.Empty; }
		}

		/// <summary>
		/// Performs the validation on the given <see cref="IJobCostingHeader" />.
		/// </summary>
		/// <param name="objectToValidate">The <see cref="IJobCostingHeader" /> to validate.</param>
		/// <param name="context">The context instance doing the validation.</param>
		/// <returns>
		/// <see langword="true" /> if the validation passes; otherwise <see langword="false" />.
		/// </returns>
		public override bool DoValidation(IJobCostingHeader objectToValidate, IValidationContext context)
		{
			RuleStateBag.Add(typeof(IJobCostingHeader).Name, objectToValidate);

			return true;
		}
	}
}
