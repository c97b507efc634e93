namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder
{
    using System;
    using System.Drawing;
    using CYRETIX.Sequoia.Client.Interface.Adapters;
    using DevExpress.Utils.Menu;

    /// <summary>
    /// Allows creation of nested context menus, e.g. Export > Excel, Export > Outlook, Export > CVS
    /// </summary>
    internal class GridViewContextMenuAdapter : IMenuAdapter
    {
        private readonly DXSubMenuItem m_MenuItems;

        /// <summary>
        /// Initializes a new instance of the <see cref="GridViewContextMenuAdapter"/> class.
        /// </summary>
        /// <param name="menuItems">The menu items to be added.</param>
        internal GridViewContextMenuAdapter(DXSubMenuItem menuItems)
        {
            m_MenuItems = menuItems;
        }

        /// <summary>
        /// Adds a menu item.
        /// </summary>
        /// <param name="caption">The item caption.</param>
        /// <param name="icon">The icon to display.</param>
        /// <param name="clickAction">The action to take.</param>
        public void AddMenuItem(string caption, Image icon, EventHandler clickAction)
        {
            var item = new DXMenuItem { Caption = caption, Image = icon };
            item.Click += clickAction;

            m_MenuItems.Items.Add(item);
        }

        /// <summary>
        /// Adds a submenu.
        /// </summary>
        /// <param name="caption">The caption for the submenu.</param>
        /// <param name="icon">The icon for the submenu.</param>
        /// <returns>A menu adapter.</returns>
        public IMenuAdapter AddSubMenu(string caption, Image icon)
        {
            var ret = new DXSubMenuItem(caption) { Image = icon };
            m_MenuItems.Items.Add(ret);

            return new GridViewContextMenuAdapter(ret);
        }
    }
}
