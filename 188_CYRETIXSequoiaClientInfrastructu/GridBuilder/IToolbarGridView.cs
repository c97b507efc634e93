/*
 * Declares the view side of a grid toolbar through four AddToolbarItem overloads: with a command,
 * without one, with an item URI, or with a command under a parent URI.
 */
using System.Drawing;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder
{
    public interface IToolbarGridView<TEntity> : IGridView<TEntity> where TEntity : class
    {
        void AddToolbarItem(string caption, Image image, float order, ICommand command);
        void AddToolbarItem(string caption, Image image, float order);
        void AddToolbarItem(string caption, Image image, string itemUri, float order);
        void AddToolbarItem(string caption, Image image, float order, ICommand command, string parentUri);
    }
}
