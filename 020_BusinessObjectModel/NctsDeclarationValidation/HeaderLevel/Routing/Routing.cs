using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel.Properties;
using CYRETIX.Sequoia.Common.Validation;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationValidation.HeaderLevel.Routing
{
	public class RoutingCountryRequiredRule : NctsDeclarationHeaderChildValidationRuleBase<NctsItinerary>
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
			get { return "RoutingCountryRequiredRule"; }
		}

		#endregion

		public RoutingCountryRequiredRule(NctsItinerary recordToValidate, NctsValidationHelper nctsValidationHelper)
			: base(recordToValidate, nctsValidationHelper)
		{
		}

		public override bool DoValidation(NctsItinerary recordToValidate, NctsDeclarationHeader parentHeader, NctsValidationHelper helper)
		{
			if (!recordToValidate.Country.IsBusinessObjectNull())
			{
				return true;
			}

			InvalidMessage = Resources.RoutingCountryRequiredRuleMessage;

			return false;
		}
	}
}
