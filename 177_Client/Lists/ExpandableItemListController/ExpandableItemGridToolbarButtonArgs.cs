#region CYRETIX Usings
using System.Drawing;
using CYRETIX.Sequoia.Composite.WinForms.Events;
#endregion



namespace CYRETIX.Sequoia.Client.Infrastructure.Lists.ExpandableItemListController
{
    public class ExpandableItemGridToolbarButtonArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ExpandableItemGridToolbarButtonArgs"/> class.
        /// </summary>
        /// <param name="buttonName">The name.</param>
        /// <param name="image">The image.</param>
        /// <param name="order">The order.</param>
        /// <param name="command">The command.</param>
        public ExpandableItemGridToolbarButtonArgs(string buttonName, Image image, int order, ICommand command)
        {
            this.ButtonName = buttonName;
            this.Image = image;
            this.Order = order;
            this.Command = command;
        }

        /// <summary>
        /// Gets the name of the button.
        /// </summary>
        /// <value>
        /// The name of the button.
        /// </value>
        public string ButtonName { get; }

        /// <summary>
        /// Gets the image.
        /// </summary>
        /// <value>
        /// The image.
        /// </value>
        public Image Image { get; }

        /// <summary>
        /// Gets the order.
        /// </summary>
        /// <value>
        /// The order.
        /// </value>
        public int Order { get; }

        /// <summary>
        /// Gets the command.
        /// </summary>
        /// <value>
        /// The command.
        /// </value>
        public ICommand Command { get; }
    }
}
