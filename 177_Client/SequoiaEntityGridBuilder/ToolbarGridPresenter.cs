using System.Drawing;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Microsoft.Practices.Unity;
namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder
{
    public class ToolbarGridPresenter<TEntity> : SequoiaEntityGridPresenter<TEntity>, IToolbarGridPresenter<TEntity> where TEntity : class
    {
        private IToolbarGridView<TEntity> m_View;
        /// <summary>
        /// Determines wether the Toolbar button icons display text, behind the icon, also.
        /// </summary>
        public bool ShowToolBarText { get; set; }
        public ToolbarGridPresenter(IUnityContainer container, IToolbarGridView<TEntity> view, IToolbarAndMenuService menuService) : base(container, view, menuService)
        {
            m_View = view;
        }
        /// <summary>
        /// Adds an item to both the toolbar and context menu
        /// </summary>
        public override void AddContextMenuItem(string caption, Image icon, float displayOrder, ICommand command)
        {
            base.AddContextMenuItem(caption, icon, displayOrder, command);
            if (ShowToolBarText)
                m_View.AddToolbarItem(caption, icon, displayOrder, command, BarItemLinkAlignment.Default);
            else   
                m_View.AddToolbarItem(string.Empty, icon, displayOrder, command, BarItemLinkAlignment.Default);
        }
        public void AddParentMenuItem(string caption, Image icon, string itemUri, float displayOrder)
        {
            m_View.AddToolbarItem(caption, icon, itemUri, displayOrder);
        }
        public void AddChildMenuItem(string caption, Image icon, float displayOrder, ICommand command, string parentUri, bool displayCaptionOnMenuItem)
        {
            m_View.AddToolbarItem(displayCaptionOnMenuItem ? caption : string.Empty, icon, displayOrder, command, parentUri);
        }

        /// <summary>
        /// Add items that are only displayed in the Toolbar
        /// </summary>
        public void AddToolbarItemOnly(string caption, Image image, float order, ICommand command, BarItemLinkAlignment alignment = BarItemLinkAlignment.Default)
        {
            m_View.AddToolbarItem(caption, image, order, command, alignment);
        }
        /// <summary>
        /// Changes the layout of the toolbar (if any)
        /// </summary>
        /// <param name="skinName">Colour Style they all use</param>
        public void SetToolbarSkinName(string skinName)
        {
            m_View.SetToolbarSkinName(skinName);
        }
        /// <summary>
        /// Removes the "Expand" control from the toolbar. Often used if you want the most basic layout.
        /// </summary>
        public void RemoveExpandControl()
        {
            m_View.RemoveExpandControl();
        }

        /// <summary>
        /// Updates the colour of the Caption for all toolbars and sub toolbars of this grid
        /// </summary>
        public void UpdateToolbarCaptionColour(string captionToUpdate, Color colourToSet)
        {
            m_View.UpdateToolbarCaptionColour(captionToUpdate, colourToSet);
        }

        /// <summary>
        /// Only adds the item to the right click context menu. Use this if you are calling this method
        /// from a parent grid.
        /// </summary>
        public void AddContextMenuOnly(string caption, Image icon, float displayOrder, ICommand command, bool displayCaptionOnMenuItem)
        {
            base.AddContextMenuItem(displayCaptionOnMenuItem ? caption : string.Empty, icon, displayOrder, command);

        }

        /// <summary>
        /// Adds an item to Toolbar ONLY
        /// </summary>
        public void AddStaticToolbarItem(string caption, Image icon, float displayOrder)
        {
            m_View.AddToolbarItem(caption, icon, displayOrder);
        }

     

        /// <summary>
        /// Adds an item to Toolbar ONLY
        /// </summary>
        public void AddStaticToolbarItem(string caption, Image icon, float displayOrder, Color textColour)
        {
            m_View.AddToolbarItem(caption, icon, displayOrder, textColour);
        }

        public void AddContextMenuItem(string caption, Image icon, float displayOrder, ICommand command, bool displayCaptionOnMenuItem)
        {
            if (displayCaptionOnMenuItem)
            {
                base.AddContextMenuItem(caption, icon, displayOrder, command);
                m_View.AddToolbarItem(caption, icon, displayOrder, command, BarItemLinkAlignment.Default);
            }
            else
                AddContextMenuItem(caption, icon, displayOrder, command);

        }
    }
}
