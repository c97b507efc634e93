/*
 * Validates a dialog's result, passed as an object, and returns true or false.
 */
namespace CYRETIX.Sequoia.Client.Interface.Services
{
    public interface IValidateDialogOutput
    {
        #region Methods
        bool Validate(object resultToValidate); 
        #endregion

    }
}
