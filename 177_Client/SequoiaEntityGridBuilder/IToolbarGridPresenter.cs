/*
 * Declares grid presenters and a view with a toolbar but no status bar. The generic presenter adds
 * static, menu, context-menu and toolbar-only items, sets the toolbar skin, removes the expand
 * control and recolours captions. The view provides matching AddToolbarItem overloads. The
 * non-generic IToolbarGridPresenter offers only AddToolbarItemOnly, for callers that do not know
 * TEntity.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder
{
    using System.Drawing;

    using CYRETIX.Sequoia.Composite.WinForms.Events;

    using DevExpress.XtraBars;

    public interface IToolbarGridPresenter
    {
        /// <summary>
        /// alignment defaults to BarItemLinkAlignment.Default, so a caller that omits it gets the
        /// toolbar's default placement.
        /// </summary>
        void AddToolbarItemOnly(string caption, Image image, float order, ICommand command, BarItemLinkAlignment alignment = BarItemLinkAlignment.Default);
    }

    public interface IToolbarGridPresenter<TEntity> : ISequoiaEntityGridPresenter<TEntity> where TEntity : class
    {
        bool ShowToolBarText{ get; set; }

        void AddStaticToolbarItem(string caption, Image icon, float displayOrder);

        /// <summary>
        /// This overload also sets the item's text colour, and UpdateToolbarCaptionColour can
        /// change a caption's colour later.
        /// </summary>
        void AddStaticToolbarItem(string caption, Image icon, float displayOrder, Color textColour);

        void AddContextMenuItem(string caption, Image icon, float displayOrder, ICommand command, bool displayCaptionOnMenuItem);

        void AddParentMenuItem(string caption, Image icon, string itemUri, float displayOrder);

        void AddChildMenuItem(string caption, Image icon, float displayOrder, ICommand command, string parentUri, bool displayCaptionOnMenuItem);

        void AddContextMenuOnly(string caption, Image icon, float displayOrder, ICommand command, bool displayCaptionOnMenuItem);

        void AddToolbarItemOnly(string caption, Image image, float order, ICommand command, BarItemLinkAlignment alignment = BarItemLinkAlignment.Default);

        void SetToolbarSkinName(string skinName);

        void RemoveExpandControl();

        /// <summary>
        /// The item to recolour is named by its caption text.
        /// </summary>
        void UpdateToolbarCaptionColour(string captionToUpdate, Color colourToSet);
    }

    public interface IToolbarGridView<TEntity> : IGridView<TEntity> where TEntity : class
    {
        void AddToolbarItem(string caption, Image image, float order, ICommand command, BarItemLinkAlignment alignment = BarItemLinkAlignment.Default);

        void AddToolbarItem(string caption, Image image, float order);

        void AddToolbarItem(string caption, Image image, float order, Color textColour);

        void AddToolbarItem(string caption, Image image, string itemUri, float order);

        void AddToolbarItem(string caption, Image image, float order, ICommand command, string parentUri);

        void SetToolbarSkinName(string skinName);

        void RemoveExpandControl();

        void UpdateToolbarCaptionColour(string captionToUpdate, Color colourToSet);
    }
}
