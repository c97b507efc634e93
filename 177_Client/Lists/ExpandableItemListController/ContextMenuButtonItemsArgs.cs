/*
 * Holds one context menu item's order, caption, icon and command as read-only values that are set
 * once at construction.
 */
#region CYRETIX Usings
using System.Drawing;
using CYRETIX.Sequoia.Composite.WinForms.Events;
#endregion



namespace CYRETIX.Sequoia.Client.Infrastructure.Lists.ExpandableItemListController
{
    public class ContextMenuButtonItemsArgs
    {
        public int Order { get; }

        public string Caption { get; }

        public Bitmap Icon { get; }

        public ICommand CommandToInvoke { get; }

        /// <summary>
        /// Stores each argument as given without checks, so a null caption, icon or command is kept
        /// as null.
        /// </summary>
        public ContextMenuButtonItemsArgs(
            int order,
            string caption, 
            Bitmap icon, 
            ICommand commandToInvoke)
        {
            Order = order;
            Caption = caption;
            Icon = icon;
            CommandToInvoke = commandToInvoke;
        }
    }
}
