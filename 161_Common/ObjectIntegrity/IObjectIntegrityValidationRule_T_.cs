using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.Common.Domain.Validation.ObjectIntegrity
{
    /// <summary>
    /// Defines a ValidationRule for an individual property.
    /// </summary>
    /// <remarks>
    /// <para>To add validation rules for the properties on an object implement this interface</para>.
    /// </remarks>
    public interface IObjectIntegrityValidationRule<in T> where T : ISequoiaEntity
    {
        bool Validate(T instance, object proposedValue);
    }
}
