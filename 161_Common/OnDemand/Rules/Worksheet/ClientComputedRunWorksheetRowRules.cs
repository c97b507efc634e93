namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.Rules.Worksheet
{
    using System.Collections.Generic;

    /// <summary>
    /// Provides RunWorksheetRow client rule which validation relating to the calculations is done on the Client
    /// </summary>
    public class ClientRunWorksheetRowRules : RunWorksheetRowRules
    {
        /// <summary>
        /// Gets the types of the validation which are applicable for this rule.
        /// </summary>
        /// <value>
        /// The validation types.
        /// </value>
        public override IEnumerable<ValidationType> ValidationTypes
        {
            get
            {
                yield return ValidationType.Edit;
            }
        }

        /// <summary>
        /// Gets the validation level of this rule
        /// </summary>
        /// <value>
        /// The validation level.
        /// </value>
        public override ValidationLevel ValidationLevel
        {
            get { return ValidationLevel.Error; }
        }
    }
}
