using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.Common.Domain.Validation.ObjectIntegrity
{
    /// <summary>
    /// Defines a ValidationRule for an individual property.
    /// </summary>
    /// <remarks>
    /// <para>To add validation rules for the properties on an object implement this interface, or derive from <see cref="ObjectIntegrityValidationRuleBase{T}" /></para>.
    /// </remarks>
    public interface IObjectIntegrityValidationRule
    {
        string PropertyName { get; }
        IValidationError Validate(object instance, object proposedValue);
    }
}
