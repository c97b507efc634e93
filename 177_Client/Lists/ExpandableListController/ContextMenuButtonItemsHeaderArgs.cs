/*
 * Immutable set of values for one context-menu item: its order, caption, icon and the command it
 * invokes. All four are assigned once in the constructor and are never checked for null.
 */
using System.Drawing;
using CYRETIX.Sequoia.Composite.WinForms.Events;

namespace CYRETIX.Sequoia.Client.Infrastructure.Lists.ExpandableListController
{
    public class ContextMenuButtonItemsHeaderArgs
    {
        public int Order { get; }
    
        public string Caption { get; }

        public Bitmap Icon { get; }

        public ICommand CommandToInvoke { get; }

        public ContextMenuButtonItemsHeaderArgs(int order, string caption, Bitmap icon, ICommand commandToInvoke)
        {
            Order = order;
            Caption = caption;
            Icon = icon;
            CommandToInvoke = commandToInvoke;
        }
    }
}
