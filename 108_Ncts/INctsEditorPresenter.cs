/*
 * Pairs an editor presenter with its view for one entity type: each side exposes the other, and
 * the presenter loads a record through OpenEntity. Both interfaces require TEntity to derive from
 * the persistence library's Entity class.
 */
using System.Windows.Forms;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Client.Ncts
{
    public interface INctsEditorPresenterView<TEntity> where TEntity : Entity
    {
        INctsEditorPresenter<TEntity> EditorPresenter
        {
            get;
        }
    }
    public interface INctsEditorPresenter<TEntity> where TEntity : Entity
    {
        INctsEditorPresenterView<TEntity> EditorView
        {
            get;
        }

        void OpenEntity(TEntity entityToView);
    }
}
