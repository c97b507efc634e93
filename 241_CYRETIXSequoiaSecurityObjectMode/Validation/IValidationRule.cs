/*
 * Declares a rule that checks any object and returns a failure detail.
 */
namespace CYRETIX.Sequoia.SecurityObjectModel.Validation
{
    public interface IValidationRule
    {
        IFailedValidationDetail Execute(object objectToValidate);
    }
}
