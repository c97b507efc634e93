/*
 * Adapts a DevExpress submenu to IMenuAdapter: items are added in call order, and each new submenu
 * is wrapped in a new adapter so nested menus are built the same way.
 */
using System;
using System.Drawing;
using CYRETIX.Sequoia.Client.Interface.Adapters;
using DevExpress.Utils.Menu;

namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder
{
	internal class GridViewContextMenuAdapter : IMenuAdapter
	{
		private readonly DXSubMenuItem m_MenuItems;

		internal GridViewContextMenuAdapter(DXSubMenuItem menuItems)
		{
			this.m_MenuItems = menuItems;
		}

		public void AddMenuItem(string caption, Image icon, EventHandler clickAction)
		{
			var item = new DXMenuItem
			           	{
			           		Caption = caption,
			           		Image = icon
			           	};

			// A null handler adds nothing, so the item is shown but does nothing when clicked.
			item.Click += clickAction;

			this.m_MenuItems.Items.Add(item);
		}

		public IMenuAdapter AddSubMenu(string caption, Image icon)
		{
			var menu = new DXSubMenuItem(caption) { Image = icon };
			this.m_MenuItems.Items.Add(menu);

			return new GridViewContextMenuAdapter(menu);
		}
	}
}
