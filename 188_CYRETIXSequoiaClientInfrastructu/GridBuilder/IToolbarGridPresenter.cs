/*
 * Declares the presenter side of a grid's toolbar and context menu, where entries carry a caption,
 * an image and a float display order, and those that act take an ICommand. Menu entries can be
 * nested by URI string. A separate non-generic interface repeats the toolbar-only method with the
 * same signature.
 */
using System.Drawing;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder
{
    public interface IToolbarGridPresenter<TEntity> : IGridPresenter<TEntity> where TEntity : class
    {
        bool ShowToolBarText { get; set; }

        void AddStaticToolbarItem(string caption, Image icon, float displayOrder);
        
        void AddContextMenuItem(string caption, Image icon, float displayOrder, ICommand command, 
            bool displayCaptionOnMenuItem);

        void AddParentMenuItem(string caption, Image icon, string itemUri, float displayOrder);
      
        /// <summary>
        /// Takes a parentUri where AddParentMenuItem takes an itemUri; these strings are the only
        /// values in the signatures that tie a child to its parent.
        /// </summary>
        void AddChildMenuItem(string caption, Image icon, float displayOrder, ICommand command, string parentUri, 
            bool displayCaptionOnMenuItem);

        void AddContextMenuOnly(string caption, Image icon, float displayOrder, ICommand command, bool displayCaptionOnMenuItem);

        void AddToolbarItemOnly(string caption, Image image, float order, ICommand command);
    }

    /// <summary>
    /// This is not a base of the generic interface above. Because the signatures match, a class
    /// implementing both satisfies them with one public AddToolbarItemOnly.
    /// </summary>
    public interface IToolbarGridPresenter
    {
        void AddToolbarItemOnly(string caption, Image image, float order, ICommand command);
    }
}
