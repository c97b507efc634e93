/*
 * Names the list operation that a list validation rule checks.
 */
namespace CYRETIX.Sequoia.Common.Domain.Validation
{
    public enum ListMethodToValidate
    {
        Add,
        Remove
    }
}
