namespace CYRETIX.Sequoia.Common.Domain.Validation.OnDemand
{
    /// <summary>
    /// Provides validation context mechanism
    /// </summary>
    public class ValidationContext : IValidationContext
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ValidationContext"/> class.
        /// </summary>
        public ValidationContext()
        {
            this.ValidationType = ValidationType.Edit;
            this.ValidationLevel = ValidationLevel.Error;
            this.ValidationMode = ValidationMode.UpToSpecifiedLevel;
        }

        /// <summary>
        /// Gets or sets the type of the validation. By default its set to Edit
        /// </summary>
        /// <value>
        /// The type of the validation.
        /// </value>
        public ValidationType ValidationType { get; set; }

        /// <summary>
        /// Gets or sets the validation level. By default its set at Error
        /// </summary>
        /// <value>
        /// The validation level.
        /// </value>
        public ValidationLevel ValidationLevel { get; set; }

        /// <summary>
        /// Gets or sets the validation mode. By default its set to UpToSpecifiedLevel
        /// </summary>
        /// <value>
        /// The validation mode.
        /// </value>
        public ValidationMode ValidationMode { get; set; }
    }
}
