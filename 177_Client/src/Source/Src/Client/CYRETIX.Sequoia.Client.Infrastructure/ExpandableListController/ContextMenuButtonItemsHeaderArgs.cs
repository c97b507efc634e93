namespace CYRETIX.Sequoia.Client.Infrastructure.Lists.ExpandableListController
{
    using System.Drawing;

    using CYRETIX.Sequoia.Composite.WinForms.Events;

    /// <summary>
    /// Provides instructions to the <see cref="ExpandableListControllerPresenter{TDomain, TViewObject}"/>
    /// of the extra context menu items.
    /// </summary>
    public class ContextMenuButtonItemsHeaderArgs
    {
        /// <summary>
        /// Gets or sets the order in which to display the item.
        /// </summary>
        /// <value>
        /// The order in which to display the item.
        /// </value>
        public int Order { get; set; }

        /// <summary>
        /// Gets or sets the caption.
        /// </summary>
        /// <value>
        /// The caption.
        /// </value>
        public string Caption { get; set; }

        /// <summary>
        /// Gets or sets the icon to use for the context menu item.
        /// </summary>
        /// <value>
        /// The icon.
        /// </value>
        public Bitmap Icon { get; set; }

        /// <summary>
        /// Gets or sets the command to invoke when this context menu is selected.
        /// </summary>
        /// <value>
        /// The command to invoke.
        /// </value>
        public ICommand CommandToInvoke { get; set; }
    }
}
