/*
 * Restores the shell window, or a given form that is passed as an object.
 */
namespace CYRETIX.Sequoia.Client.Interface.Views
{
    public interface IFormRestorationController
    {
        #region Methods

        void RestoreShell();
        void RestoreForm(object formToRestore);

        #endregion


    }
}
