namespace CYRETIX.Sequoia.Common.Domain.Validation
{
    /// <summary>
    /// The settings of a validation run that validation rules can make use of.
    /// </summary>
    public interface IValidationContext
    {
        ValidationType ValidationType { get; set; }
        ValidationLevel ValidationLevel { get; set; }
        ValidationMode ValidationMode { get; set; }
    }
}
