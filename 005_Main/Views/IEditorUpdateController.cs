/*
 * Registers and unregisters presenters of type TPresenter through paired Subscribe and UnSubscribe
 * calls.
 */
namespace CYRETIX.Sequoia.Client.Interface.Views
{
    public interface IEditorUpdateController<TPresenter>
    {
        #region Methods

        void Subscribe(TPresenter presenter);

        void UnSubscribe(TPresenter presenter);
        #endregion


    }
}
