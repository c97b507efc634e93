/*
 * Presenter contract exposing a WinForms control and starting edits of new or existing entities.
 */
using System.Windows.Forms;

namespace CYRETIX.Sequoia.Client.Core.Views
{
    public interface IStaticDataEditorPresenter<TEntity>
    {
        Control View { get; }

        void NewEntity();
        void OpenEntity(TEntity entity);
    }
}
