/*
 * Event arguments holding a selected object of reference type TEntity.
 */
namespace CYRETIX.Sequoia.Client.Erts
{
    public class SelectedPageListItemChangedEventArgs<TEntity> : System.EventArgs
        where TEntity : class
    {
        public TEntity SelectedObject { get; set; }
    }
}
